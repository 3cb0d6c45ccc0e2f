/*
 * Runs the start page: a list of recently opened data files and a login dialog that opens one of
 * them. The list is read from a config file in the user's roaming application-data folder when the
 * page is activated, and written back when it is deactivated; only paths that still exist are
 * kept. A file can be opened from the list or from a file picker. Either way a login dialog opens,
 * and its callback loads the data with the entered credentials, moves the file to the top of the
 * list, navigates to EncMainViewModel and announces the logged-in user.
 */
using Framework.Core.Messaging;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.Views;
using Cyrono.Wpf.Framework.Controls.Dialogs;
using Cyrono.Wpf.Framework.ViewModel;
using Cyrono.Wpf.Framework.ViewModel.Dialogs;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public class StartViewModel : EncViewModelBase
    {
        /// <summary>
        /// Mirrors LastOpenedFiles.Count &gt; 0. It is recomputed by hand after each read or
        /// reorder, not from collection change events.
        /// </summary>
        private bool _hasRecentFiles;

        private readonly string _appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        private readonly string _lastDataConfigFile;
        private readonly DelegateCommand _openEncFileCommand;
        private readonly DelegateCommand _showInfoCommand;
        private readonly DelegateCommand<string> _openFileCommand;

        /// <summary>
        /// One login view model lives as long as the page. Its Close and LoginCallBack delegates
        /// are reassigned on each OpenFile call, so the callback always uses the most recently
        /// opened path, while its incorrect-login counter carries over from one attempt to the
        /// next.
        /// </summary>
        private LoginViewModel loginVm = new LoginViewModel();

        /// <summary>
        /// Most recent file first. The config file stores one path per line.
        /// </summary>
        public ObservableCollection<string> LastOpenedFiles { get; set; } = new ObservableCollection<string>();

        public StartViewModel() : base()
        {
            _lastDataConfigFile = Path.Combine(_appDataFolder, "enc.userdata.cfg");

            _openEncFileCommand = new DelegateCommand(OpenEncFile);
            _showInfoCommand = new DelegateCommand(ShowInfo);
            _openFileCommand = new DelegateCommand<string>(OpenFile);
        }
        private void ReadLastOpenedFiles()
        {
            // Cleared first, so activating the page again doesn't duplicate entries.
            LastOpenedFiles.Clear();
            try
            {
                if (File.Exists(_lastDataConfigFile))
                {
                    var files = File.ReadAllLines(_lastDataConfigFile);
                    foreach (var file in files)
                    {
                        // Paths whose file no longer exists are dropped here, so they also vanish
                        // from the config file on the next write.
                        if (File.Exists(file))
                        {
                            LastOpenedFiles.Add(file);
                        }
                    }
                }
            }
            catch (Exception) { }

            HasRecentFiles = LastOpenedFiles.Count > 0;
        }
        private void WriteLastOpenedFiles()
        {
            try
            {
                // Write errors are ignored, and the list is then simply not saved.
                File.WriteAllLines(_lastDataConfigFile, LastOpenedFiles);
            }
            catch (Exception) { }
        }


        private async void OpenFile(string filePath)
        {
            var customDialog = new DialogBase();
            // Lets the login view close the dialog that this call shows.
            loginVm.Close = async () => await DialogCoordinator.HideMetroDialogAsync(this, customDialog);


            loginVm.LoginCallBack = async (username, password) =>
            {
                ResultObject resultObject;
                // LoadData is given the path and the credentials together. Success needs both a
                // logged-in state and Ok status.
                resultObject = EncDataAccess.Instance.LoadData(filePath, username, password);
                if (EncDataAccess.Instance.IsLoggedIn && resultObject.Status == ResultObject.ResultStatus.Ok)
                {
                    // Remove followed by Insert(0) moves a known path to the front without
                    // duplicating it; for a new path, Remove does nothing. For example, [a, b, c]
                    // becomes [c, a, b] when c is opened.
                    LastOpenedFiles.Remove(filePath);
                    LastOpenedFiles.Insert(0, filePath);
                    HasRecentFiles = LastOpenedFiles.Count > 0;

                    await DialogCoordinator.HideMetroDialogAsync(this, customDialog);

                    // Navigation is sent before LogInSucceededMessage, so the new page is in place
                    // when the shell sets the user name.
                    var navigateToMessage = new NavigateToMessage();
                    navigateToMessage.SetTargetViewModel<EncMainViewModel>();
                    Messenger.Instance.Send(navigateToMessage);

                    Messenger.Instance.Send(new LogInSucceededMessage() { LehrerName = EncDataAccess.Instance.UserName });
                    // The incorrect-login counter is reset only on full success.
                    loginVm.ResetIncorrectLoginCounter();
                }
                else if (resultObject.Status != ResultObject.ResultStatus.Ok)
                {
                    // A non-Ok status shows the returned title and text on this page and counts as
                    // a failed login.
                    await DialogCoordinator.ShowMessageAsync(this, resultObject.MessageTitle, resultObject.MessageText);
                    loginVm.IncrementIncorrectLogins();
                }
                else
                {
                    // Ok status without a logged-in state: the error is shown on the login dialog
                    // itself, and the counter is not touched.
                    await DialogCoordinator.ShowMessageAsync(customDialog, "Fehler", "Die Daten konnten mit diesem Angaben nicht geladen werden");
                }
            };

            customDialog.Content = new LoginView
            {
                DataContext = loginVm
            };

            // The dialog is shown only after its content and callbacks are wired.
            await DialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }
        private void ShowInfo()
        {
        }

        protected override void OnActivating()
        {
            base.OnActivating();

            ReadLastOpenedFiles();
        }

        protected override void OnDeactivating()
        {
            base.OnDeactivating();

            WriteLastOpenedFiles();
        }
        private void OpenEncFile()
        {
            // The picker offers only .xml files.
            var settings = new OpenFileDialogSettings { Filter = "*.xml | *.xml" };
            var dialogResult = DialogService.ShowOpenFileDialog(this, settings);

            // If the picker returns false or null, or the chosen path no longer exists, the page
            // stays as it is.
            if (dialogResult.GetValueOrDefault() == true && File.Exists(settings.FileName))
            {
                OpenFile(settings.FileName);
            }
        }
        #region Properties

        public bool HasRecentFiles
        {
            get { return _hasRecentFiles; }
            set
            {
                _hasRecentFiles = value;
                OnPropertyChanged();
            }
        }
        #endregion
        #region Commands
        public ICommand OpenEncFileCommand => _openEncFileCommand;

        public ICommand ShowInfoCommand => _showInfoCommand;

        public ICommand OpenFileCommand => _openFileCommand;
        #endregion
    }
}
