/*
 * Adapts a parameterless action and an optional can-execute check to WPF commanding: the base
 * class receives both delegates, and the two overrides forward each CanExecuteChanged handler they
 * are given to CommandManager.RequerySuggested.
 */
namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;
    using System.Windows.Input;

    public class DelegateCommand : UniversalDelegateCommandBase
    {
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null)
        {
        }

        /// <summary>
        /// Passes true for isAutomaticRequeryDisabled, and the one-argument constructor reaches
        /// here with a null can-execute check.
        /// </summary>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : this(executeMethod, canExecuteMethod, true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, bool isAutomaticRequeryDisabled)
            : base(executeMethod, canExecuteMethod, isAutomaticRequeryDisabled)
        {
        }

        protected override void OnCanExecuteAdding(EventHandler value)
        {
            CommandManager.RequerySuggested += value;
        }

        protected override void OnCanExecuteRemoving(EventHandler value)
        {
            CommandManager.RequerySuggested -= value;
        }
    }
}
