/*
 * Adapts parameterless execute and can-execute delegates to the generic command over object by
 * wrapping them in lambdas that ignore the parameter. It also adds CanExecute and Execute
 * overloads that take no argument.
 */
using System;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class UniversalDelegateCommandBase : UniversalDelegateCommandBase<object>
	{
		#region Konstruktoren

		protected UniversalDelegateCommandBase(Action executeMethod) : this(executeMethod, null)
		{ }

		/// <summary>
		/// Unlike the generic base's two-argument constructor, this one turns automatic requery off
		/// by default.
		/// </summary>
		protected UniversalDelegateCommandBase(Action executeMethod, Func<bool> canExecuteMethod) : this(
			executeMethod, canExecuteMethod, true)
		{ }

		/// <summary>
		/// A null canExecuteMethod makes the wrapped check return true, so the command is always
		/// executable.
		/// </summary>
		protected UniversalDelegateCommandBase(Action executeMethod, Func<bool> canExecuteMethod,
			bool isAutomaticRequeryDisabled) : base(param => executeMethod(), param => canExecuteMethod?.Invoke() ?? true,
			isAutomaticRequeryDisabled)
		{ }

		#endregion

		#region Öffentliche Methoden

		public bool CanExecute()
		{
			return CanExecute(null);
		}

		public void Execute()
		{
			Execute(null);
		}

		#endregion
	}
}
