/*
 * Runs the login dialog with a lockout that grows after each failed attempt. The failure count and
 * the time of the last failure are static, so they outlast the dialog instance, and a new dialog
 * opened during a lockout starts already blocked. A once-per-second dispatcher timer counts
 * WaitCounter down and lifts the block once the wall-clock lockout has passed. The host window
 * supplies LoginCallBack to check credentials, calls IncrementIncorrectLogins or
 * ResetIncorrectLoginCounter depending on the result, and supplies Close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Wpf.Framework.ViewModel;

using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public class LoginViewModel : EncViewModelBase
    {
        private readonly DelegateCommand<object> _loginCommand;
        private readonly DelegateCommand _cancelCommand;

        private int _waitCounter;
        private DispatcherTimer _timer;
        private bool _userIsBlocked;

        /// <summary>
        /// The lockout lasts __incorrectLoginTrys * 30 seconds counted from __lastTryTime: 30 s
        /// after the first failure, 60 s after the second, and so on.
        /// </summary>
        private static int __incorrectLoginTrys;
        private static DateTime? __lastTryTime;
        public Action Close;
        public Action<string, string> LoginCallBack;

        public LoginViewModel()
        {
            UserIsBlocked = false;
            _loginCommand = new DelegateCommand<object>(Login, CanLogin);
            _cancelCommand = new DelegateCommand(Cancel);

            // A new instance within the lockout of an earlier failure stays blocked for the rest of it.
            var blockedUntil = __lastTryTime?.AddSeconds(__incorrectLoginTrys * 30);
            if (blockedUntil > DateTime.Now)
            {
                UserIsBlocked = true;
                // For example, with two failures and the last one 20 s ago, the lockout ends 40 s
                // from now and the countdown starts at 40.
                WaitCounter = (int)(blockedUntil.Value - DateTime.Now).TotalSeconds;
                _timer = new DispatcherTimer(DispatcherPriority.Background);
                _timer.Interval = TimeSpan.FromSeconds(1);
                _timer.Tick += OnBlockedTimerTicked;
                _timer.Start();
            }
        }
        
        public void IncrementIncorrectLogins()
        {
            UserIsBlocked = true;
            __incorrectLoginTrys++;
            __lastTryTime = DateTime.Now;
            WaitCounter = __incorrectLoginTrys * 30;
            // Re-evaluates CanLogin right away so the login button turns disabled.
            _loginCommand.RaiseCanExecuteChanged();
            _timer = new DispatcherTimer(DispatcherPriority.Background);
            _timer.Interval = TimeSpan.FromSeconds(1);
            _timer.Tick += OnBlockedTimerTicked;
            _timer.Start();
        }

        private void OnBlockedTimerTicked(object sender, EventArgs e)
        {
            if (_timer == null)
            {
                // A tick that arrives after ResetIncorrectLoginCounter cleared _timer stops and
                // unsubscribes the timer that raised it, found through sender.
                var timer = (sender as DispatcherTimer);
                timer.Stop();
                timer.Tick -= OnBlockedTimerTicked;
                return;
            }

            // Unblocking follows the clock, not WaitCounter, so a late or missed tick cannot
            // shorten or lengthen the lockout.
            if (__lastTryTime.Value.AddSeconds(__incorrectLoginTrys * 30) < DateTime.Now)
            {
                UserIsBlocked = false;
                _loginCommand.RaiseCanExecuteChanged();
                _timer.Stop();
                _timer.Tick -= OnBlockedTimerTicked;
                _timer = null;
                UserIsBlocked = false;
            }
            else
            {
                WaitCounter--;
            }
        }

        private void Login(object param)
        {
            // The command parameter has to be the PasswordBox itself; the password is read from it
            // and handed to the host callback with the user name.
            var password = (param as PasswordBox).Password;
            var login = this.Benutzername;

            LoginCallBack?.Invoke(login, password);
        }

        private bool CanLogin(object param)
        {
            var pwBox = param as PasswordBox;
            if (null == pwBox)
            {
                return false;
            }

            // Passwords shorter than three characters are rejected; for example, "ab" keeps the
            // command disabled.
            if (string.IsNullOrEmpty(pwBox.Password) || pwBox.Password.Length < 3)
            {
                return false;
            }

            return !UserIsBlocked && !string.IsNullOrEmpty(this.Benutzername);
        }

        private void Cancel()
        {
            Close?.Invoke();
        }

        #region Properties

        public ICommand CancelCommand => _cancelCommand;

        [DependsOnProperty(nameof(Benutzername))]
        public ICommand LoginCommand => _loginCommand;

        private string _benutzername; 
        public string Benutzername
        {
            get => _benutzername;
            set
            {
                if (_benutzername == value) return;

                _benutzername = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Clears the shared counter and timestamp, so the next failure starts again at 30 seconds,
        /// and stops any running countdown timer.
        /// </summary>
        public void ResetIncorrectLoginCounter()
        {
            __incorrectLoginTrys = 0;
            __lastTryTime = null;
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Tick -= OnBlockedTimerTicked;
                _timer = null;
            }
        }

        public bool UserIsBlocked
        {
            get => _userIsBlocked;
            set
            {
                _userIsBlocked = value;
                OnPropertyChanged();
            }
        }
        
        public int WaitCounter
        {
            get => _waitCounter;
            set
            {
                _waitCounter = value;
                OnPropertyChanged();
            }
        }
        #endregion Properties
    }
}
