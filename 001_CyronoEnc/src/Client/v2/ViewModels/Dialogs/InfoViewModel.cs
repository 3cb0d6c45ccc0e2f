using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Wpf.Framework.ViewModel;
using Framework.Core.Messaging;

namespace Cyrono.Enc.Client.v2.ViewModels.Dialogs
{
    /// <summary>
    /// Info dialog of the shell: program version, open file and logged-in teacher. Closing sends
    /// the CloseMessage that MainViewModel.CloseDialog handles.
    /// </summary>
    public class InfoViewModel : EncViewModelBase
    {
        #region Ctor
        public InfoViewModel()
        {
            CloseCommand = new DelegateCommand(() => Messenger.Instance.Send(new CloseMessage()));
        }
        #endregion

        #region Properties
        public override string Title => "Info";

        public string Version => EncDataAccess.VERSION;

        /// <summary>
        /// Null while nobody is logged in, as the file is named before the login is checked.
        /// </summary>
        public string FileName => EncDataAccess.Instance.IsLoggedIn ? EncDataAccess.Instance.FileName : null;

        /// <summary>
        /// Null while nobody is logged in.
        /// </summary>
        public string Lehrer => EncDataAccess.Instance.IsLoggedIn ? EncDataAccess.Instance.UserName : null;

        public ICommand CloseCommand { get; }
        #endregion
    }
}
