/*
 * Generic counterpart of DelegateCommand: the action and check take a T argument, and requery
 * handlers reach CommandManager.RequerySuggested through both the static callbacks and the two
 * overrides.
 */
namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;
    using System.Windows.Input;

    public class DelegateCommand<T> : UniversalDelegateCommandBase<T>
    {
        /// <summary>
        /// Runs once per closed type (DelegateCommand&lt;int&gt; and DelegateCommand&lt;string&gt;
        /// each run it separately), before the first instance is created, so the callbacks are
        /// registered before any constructor below runs.
        /// </summary>
        static DelegateCommand()
        {
            SetOnAddHandlersToRequerySuggested((eh) => CommandManager.RequerySuggested += eh);
            SetOnRemoveHandlersToRequerySuggested((eh) => CommandManager.RequerySuggested -= eh);
        }

        public DelegateCommand(Action<T> executeMethod)
            : base(executeMethod)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base(executeMethod, canExecuteMethod)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool isAutomaticRequeryDisabled)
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
