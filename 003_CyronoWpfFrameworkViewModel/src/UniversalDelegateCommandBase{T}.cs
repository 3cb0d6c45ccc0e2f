/*
 * Implements ICommand over typed execute and can-execute delegates, and keeps CanExecuteChanged
 * subscribers as weak references through CommandManagerHelper. While automatic requery is on,
 * subscribing and unsubscribing also call the abstract OnCanExecuteAdding and OnCanExecuteRemoving
 * hooks, so subclasses decide how handlers join requery. The static setters install add and remove
 * actions on CommandManagerHelper that all commands share. RaiseCanExecuteChanged calls the weakly
 * held handlers directly. The untyped ICommand members turn a null parameter into default(T)
 * before calling the typed methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class UniversalDelegateCommandBase<T> : ICommand
	{
		#region Felder

		private readonly Action<T> _executeMethod;
		private readonly Func<T, bool> _canExecuteMethod;

		private bool _isAutomaticRequeryDisabled;
		/// <summary>
		/// Starts null and is passed by ref when a handler is added, so the helper can assign it.
		/// </summary>
		private List<WeakReference> _canExecuteChangedHandlers;

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Requery is on by default here, so subscribers are also passed to OnCanExecuteAdding.
		/// </summary>
		protected UniversalDelegateCommandBase(Action<T> executeMethod) : this(executeMethod, null, false)
		{ }

		protected UniversalDelegateCommandBase(Action<T> executeMethod, Func<T, bool> canExecuteMethod) : this(
			executeMethod, canExecuteMethod, false)
		{ }

		protected UniversalDelegateCommandBase(Action<T> executeMethod, Func<T, bool> canExecuteMethod,
			bool isAutomaticRequeryDisabled)
		{
			if (executeMethod == null)
			{
				throw new ArgumentNullException(nameof(executeMethod));
			}

			_executeMethod = executeMethod;
			_canExecuteMethod = canExecuteMethod;
			_isAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
		}

		#endregion

		#region Geschützte Methoden

		protected abstract void OnCanExecuteAdding(EventHandler value);

		protected abstract void OnCanExecuteRemoving(EventHandler value);

		/// <summary>
		/// The condition reduces to "differs from action", so the assignment is skipped only when
		/// the same delegate is already installed. The value is static and shared by every command.
		/// </summary>
		protected static void SetOnAddHandlersToRequerySuggested(Action<EventHandler> action)
		{
			if (CommandManagerHelper.OnAddHandlersToRequerySuggested == null ||
				CommandManagerHelper.OnAddHandlersToRequerySuggested != action)
			{
				CommandManagerHelper.OnAddHandlersToRequerySuggested = action;
			}
		}

		protected static void SetOnRemoveHandlersToRequerySuggested(Action<EventHandler> action)
		{
			if (CommandManagerHelper.OnRemoveHandlersToRequerySuggested == null ||
				CommandManagerHelper.OnRemoveHandlersToRequerySuggested != action)
			{
				CommandManagerHelper.OnRemoveHandlersToRequerySuggested = action;
			}
		}

		#endregion

		#region Öffentliche Methoden

		public bool CanExecute(T parameter)
		{
			// With no can-execute delegate the command is always enabled.
			return _canExecuteMethod == null || _canExecuteMethod(parameter);
		}

		public void Execute(T parameter)
		{
			_executeMethod?.Invoke(parameter);
		}

		public void RaiseCanExecuteChanged()
		{
			OnCanExecuteChanged();
		}

		#endregion

		#region Geschützte Methoden

		protected virtual void OnCanExecuteChanged()
		{
			CommandManagerHelper.CallWeakReferenceHandlers(_canExecuteChangedHandlers);
		}

		#endregion

		#region Eigenschaften

		public bool IsAutomaticRequeryDisabled
		{
			get { return _isAutomaticRequeryDisabled; }
			set
			{
				// Returning on an unchanged value keeps the stored handlers from being handed to
				// the helper twice.
				if (_isAutomaticRequeryDisabled == value)
				{
					return;
				}

				// Turning requery off hands the stored handlers to
				// RemoveHandlersFromRequerySuggested, and turning it on hands them to
				// AddHandlersToRequerySuggested. The flag is updated afterwards.
				if (value)
				{
					CommandManagerHelper.RemoveHandlersFromRequerySuggested(_canExecuteChangedHandlers);
				}
				else
				{
					CommandManagerHelper.AddHandlersToRequerySuggested(_canExecuteChangedHandlers);
				}
				_isAutomaticRequeryDisabled = value;
			}
		}

		#endregion

		#region Ereignisse

		public event EventHandler CanExecuteChanged
		{
			add
			{
				// The hook runs only while requery is enabled, but the handler is always stored as
				// well, so RaiseCanExecuteChanged still reaches it.
				if (!_isAutomaticRequeryDisabled)
				{
					OnCanExecuteAdding(value);
				}

				CommandManagerHelper.AddWeakReferenceHandler(ref _canExecuteChangedHandlers, value, 2);
			}
			remove
			{
				// Mirrors the add accessor: the hook runs only with requery enabled, and removal
				// from the weak list always happens.
				if (!_isAutomaticRequeryDisabled)
				{
					OnCanExecuteRemoving(value);
				}

				CommandManagerHelper.RemoveWeakReferenceHandler(_canExecuteChangedHandlers, value);
			}
		}

		#endregion

		#region Schnittstellenimplementierungen

		#region ICommand

		bool ICommand.CanExecute(object parameter)
		{
			// Null cannot be cast to a value type T, so default(T) is checked instead. With T =
			// int, a null parameter is checked as 0, and with no delegate the result is true.
			if (parameter == null && typeof(T).IsValueType)
			{
				return _canExecuteMethod?.Invoke(default(T)) ?? true;
			}

			// For reference types a null parameter passes through as null. A parameter of an
			// unrelated type throws InvalidCastException.
			return CanExecute((T) parameter);
		}

		void ICommand.Execute(object parameter)
		{
			// Like CanExecute, a null parameter becomes default(T) instead of failing to unbox.
			Execute(parameter == null ? default(T) : (T) parameter);
		}

		#endregion

		#endregion
	}
}
