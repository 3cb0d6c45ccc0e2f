/*
 * Hosts the application shell: the page view model shown in the main area, an optional overlay
 * dialog view model and the logged-in user's name, all changed in response to messenger messages.
 * It opens on a StartViewModel and swaps pages on NavigateToMessage, deactivating the old page
 * before creating the new one from the message's type. When an ItemsSavedMessage arrives it calls
 * EncDataAccess.Save and reports the result. It also tracks unsaved edits, so Logout can ask
 * before changes are lost.
 */
using Framework.Core;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Dialogs;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Wpf.Framework.Controls.Dialogs;
using Cyrono.Wpf.Framework.ViewModel;
using Cyrono.Wpf.Framework.ViewModel.Dialogs;
using System;
using System.Windows;
using System.Windows.Input;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public sealed class MainViewModel : EncViewModelBase
    {
        #region Members
        private readonly DelegateCommand _showInfoCommand;
        /// <summary>
        /// Unsaved-changes flag: set by every ItemModifiedMessage and cleared after a save with
        /// Info status or after a completed logout. Only Logout reads it.
        /// </summary>
        private bool _hasModifications;
        private readonly DelegateCommand _logoutCommand;
        private EncViewModelBase _currentViewModel;
        /// <summary>
        /// Overlay view model shown over the current page. Null means no dialog is open.
        /// </summary>
        private EncViewModelBase _dialogViewModel;
        private string _currentUser;
        #endregion
        #region Ctor
        public MainViewModel() : base()
        {
            _logoutCommand = new DelegateCommand(Logout);
            _showInfoCommand = new DelegateCommand(ShowInfo);

            CurrentViewModel = new StartViewModel();
            // The shell always starts on a fresh start page and activates it right away.
            CurrentViewModel.Activate();

            RegisterMessengerHandlers();
        }
        #endregion
        #region Methods
        private void ShowInfo()
        {
            // Deactivates and disposes any dialog that is already open before the info dialog
            // replaces it. Passing null is fine because CloseDialog never reads its message.
            CloseDialog(null);
            DialogViewModel = new Dialogs.InfoViewModel();
        }
        public void Logout()
        {
            // The user is asked only when there are unsaved edits. Choosing the negative button,
            // which has default focus, cancels the logout and leaves everything untouched.
            if (_hasModifications == true)
            {
                var result = DialogCoordinator.ShowModalMessageExternal(this, "Speicherabfrage", "Es sind Änderungen vorhanden, die durch das Abmelden bzw. durch" +
                    " das Schliessen der Anwendung verloren gehen.\nMöchten Sie trotzdem fortfahren?", MessageDialogStyle.AffirmativeAndNegative,
                    new LoginDialogSettings
                    {
                        AffirmativeButtonText = "Fortfahren",
                        DefaultButtonFocus = MessageDialogResult.Negative,
                        NegativeButtonText = "Abbrechen"
                    });

                if (result == MessageDialogResult.Negative)
                    return;
            }

            // The old page is deactivated first, then replaced by a new StartViewModel rather than
            // an earlier instance.
            CurrentViewModel?.Deactivate();

            CurrentViewModel = new StartViewModel();
            CurrentViewModel.Activate();

            CurrentUser = null;

            // The data layer is logged out after the UI is back on the start page. The flag is
            // cleared last, so a later logout won't prompt again.
            EncDataAccess.Instance.Logout();
            _hasModifications = false;
        }
        #endregion
        #region Messenger
        [Framework.Core.Messaging.MessageHandler]
        public void OnItemModified(ItemModifiedMessage msg)
        {
            _hasModifications = true;
        }
        [Framework.Core.Messaging.MessageHandler]
        public void OnItemsSaved(ItemsSavedMessage msg)
        {
            // Pages only announce that a save was requested; the shell does the actual save here.
            // Info status counts as success and clears the flag, and Error keeps it set. Any other
            // status shows nothing and leaves the flag as it was.
            var resultObject = EncDataAccess.Instance.Save();
            if (resultObject.Status == ResultObject.ResultStatus.Info)
            {
                _hasModifications = false;
                DialogCoordinator.ShowModalMessageExternal(this, "Info", resultObject.MessageText, MessageDialogStyle.Affirmative, null);
            }
            if (resultObject.Status == ResultObject.ResultStatus.Error)
            {
                DialogCoordinator.ShowModalMessageExternal(this, "Fehler", resultObject.MessageText, MessageDialogStyle.Affirmative, null);
                _hasModifications = true;
            }
        }
        [Framework.Core.Messaging.MessageHandler]
        public void OnLogInSucceeded(LogInSucceededMessage msg)
        {
            // StartViewModel sends this after a successful file login. Logout sets the name back
            // to null.
            CurrentUser = msg.LehrerName;
        }
        [Framework.Core.Messaging.MessageHandler]
        public void CloseDialog(CloseMessage msg)
        {
            // Deactivate runs before Dispose. Both calls are null-safe, so with no dialog open
            // this only resets the property.
            DialogViewModel?.Deactivate();
            DialogViewModel?.Dispose();
            DialogViewModel = null;
        }
        [Framework.Core.Messaging.MessageHandler]
        public void OnNavigateTo(NavigateToMessage msg)
        {
            CurrentViewModel?.Deactivate();

            // The page is built by its parameterless constructor from the message's type. If that
            // type isn't an EncViewModelBase, the cast yields null and the main area is left
            // empty.
            CurrentViewModel = Activator.CreateInstance(msg.ViewModelType) as EncViewModelBase;
            CurrentViewModel?.Activate();
        }
        #endregion
        #region Properties
        public EncViewModelBase CurrentViewModel
        {
            get
            {
                return _currentViewModel;
            }
            private set
            {
                // The setter is private: only the constructor, Logout and OnNavigateTo change the
                // page, and each of them handles activation itself.
                _currentViewModel = value;
                OnPropertyChanged();
            }

        }
        public EncViewModelBase DialogViewModel
        {
            get { return _dialogViewModel; }
            set
            {
                _dialogViewModel = value;
                OnPropertyChanged();
            }
        }
        public string CurrentUser
        {
            get
            {
                return _currentUser;
            }
            set
            {
                _currentUser = value;
                OnPropertyChanged();
            }
        }
        #endregion
        #region Commands
        /// <summary>
        /// Neither command has a can-execute predicate, so both can always run.
        /// </summary>
        public ICommand LogoutCommand => _logoutCommand;
        public ICommand ShowInfoCommand => _showInfoCommand;
        #endregion
    }
}
