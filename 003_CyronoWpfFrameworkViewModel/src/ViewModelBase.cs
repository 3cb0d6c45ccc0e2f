/*
 * Adds reflection-driven behavior on top of the dynamic-property view model. When it is enabled,
 * an InternalViewModelBaseDynamicManager supplies command names, and a DelegateCommand is stored
 * as a dynamic property for each one. It also checks that every name in a non-virtual
 * DependsOnPropertyAttribute on methods and properties is known. After each property change it
 * notifies dependent properties, runs dependent methods and raises CanExecuteChanged for dependent
 * commands, all found through the manager. It also offers helpers that run work on the
 * application's dispatcher thread, and hooks for messenger registration and disposal.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Framework.Core.Messaging;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class ViewModelBase : UniversalViewModelBase
	{
		#region Felder

		protected const string EXECUTE_PREFIX = "EXEC_";
		/// <summary>
		/// Stripped by RaiseCanExecuteChanged, so "CEXEC_Save" and "Save" address the same command.
		/// </summary>
		protected const string CANEXECUTE_PREFIX = "CEXEC_";

		private readonly bool _reflectedAutomatism;
		private readonly InternalViewModelBaseDynamicManager _manager;
		#endregion

		#region Konstruktoren

		/// <summary>
		/// The parameterless constructor turns the reflection features off, even though the other
		/// constructor's parameter defaults to true.
		/// </summary>
		protected ViewModelBase() : this(false)
		{}

		/// <summary>
		/// Everything here runs inside the base constructor, before any derived constructor body.
		/// </summary>
		protected ViewModelBase(bool useReflectedAutomatism = true)
		{
			if (useReflectedAutomatism)
			{
				_reflectedAutomatism = true;
				_manager = new InternalViewModelBaseDynamicManager(this);

				// Commands are created before dependencies are verified, so command names already
				// exist as dynamic properties when VerifyPropertyByName checks them.
				CreateCommands();
				VerifyDependencies();
			}
		}

		#endregion

		#region Geschützte Methoden

		protected virtual void RegisterMessengerHandlers()
		{
			// Registers this instance with the shared Messenger instance. No constructor here
			// calls it, so subclasses choose when.
			Messenger.Instance.RegisterObjectHandlers(this);
		}

		protected virtual void UnregisterMessengerHandlers()
		{
			Messenger.Instance.UnregisterObjectHandlers(this);
		}
		
		private void VerifyDependencies()
		{
			if (!_reflectedAutomatism)
			{
				return;
			}
			
			var methods = _manager.GetAllMethods();
			var props = GetType().GetProperties();

			// Gathers dependency names from the manager's methods and from public properties,
			// skips attributes marked virtual, and verifies each name. The first unknown name
			// throws and aborts construction.
			methods.Union(props).SelectMany(m => m.GetCustomAttributes(typeof(DependsOnPropertyAttribute), true)
													.Cast<
														DependsOnPropertyAttribute>())
					.Where(a => !a.IsVirtualProperty).Select(a => a.Dependency).ToList().ForEach(VerifyPropertyName);
		}

		/// <summary>
		/// A null or empty name throws ArgumentNullException, and a name rejected by
		/// PropertyCanBeVerifiedByName is skipped. Any other unknown name throws ArgumentException,
		/// whose message is just the text "propertyName".
		/// </summary>
		protected override void VerifyPropertyName(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			if (!PropertyCanBeVerifiedByName(propertyName))
			{
				return;
			}

			if (VerifyPropertyByName(propertyName))
			{
				return;
			}

			throw new ArgumentException(nameof(propertyName));
		}

		/// <summary>
		/// Checks in order: a public CLR property, then a dynamic property, then names the manager
		/// knows from pre, post and decoration methods. The last check applies only with reflection
		/// on.
		/// </summary>
		protected bool VerifyPropertyByName(string propertyName)
		{
			if (!string.IsNullOrEmpty(propertyName))
			{
				if (GetType().GetProperty(propertyName) != null)
				{
					return true;
				}

				if (DynamicPropertyExists(propertyName))
				{
					return true;
				}

				if (_reflectedAutomatism)
				{
					return _manager.VerifyNameInPrePostAndDecorationMethods(propertyName);
				}
			}

			return false;
		}

		private void CreateCommands()
		{
			if (!_reflectedAutomatism)
			{
				return;
			}

			foreach (var commandName in _manager.GetAllCommandNames())
			{
				// Each command is stored under its name through Set, so bindings find it as a
				// dynamic property. The lambdas capture commandName per iteration, so each command
				// routes to its own name.
				Set(new DelegateCommand<object>(x => ExecuteCommand(commandName, x), x => CanExecuteCommand(commandName, x)), commandName);
			}
		}

		protected void DispatchedExecute(Action action)
		{
			// Compares the calling thread with the application's dispatcher thread. When they
			// differ it invokes synchronously; otherwise it runs directly. Application.Current
			// must exist.
			if (Dispatcher.CurrentDispatcher.Thread != Application.Current.Dispatcher.Thread)
			{
				Application.Current.Dispatcher.Invoke(action);
				return;
			}

			action();
		}

		protected void DispatchedExecute<T>(Action<T> action, T parameter)
		{
			if (Dispatcher.CurrentDispatcher.Thread != Application.Current.Dispatcher.Thread)
			{
				Application.Current.Dispatcher.Invoke(action, parameter);
				return;
			}

			action(parameter);
		}

		protected T DispatchedExecute<T>(Func<T> function)
		{
			if (Dispatcher.CurrentDispatcher.Thread != Application.Current.Dispatcher.Thread)
			{
				return Application.Current.Dispatcher.Invoke(function);
			}

			return function();
		}

		protected void RaiseCanExecuteChanged(string commandName)
		{
			if (commandName.StartsWith(CANEXECUTE_PREFIX))
			{
				commandName = commandName.Substring(CANEXECUTE_PREFIX.Length);
			}

			// For a name that is not stored yet, Get stores a null entry under it, raises
			// PropertyChanged and returns null, so the null-conditional call then does nothing.
			var command = Get<DelegateCommand<object>>(commandName);

			command?.RaiseCanExecuteChanged();
		}

		private void ExecuteCommand(string commandName, object parameter)
		{
			if (!_reflectedAutomatism)
			{
				return;
			}

			_manager.ExecuteViewModelCommand(commandName, parameter);
		}

		private bool CanExecuteCommand(string commandName, object parameter)
		{
			// Generated commands report not executable when reflection is off, though commands are
			// only generated with it on.
			if (!_reflectedAutomatism)
			{
				return false;
			}

			return _manager.ExecuteViewModelCommandsCanExecute(commandName, parameter);
		}

		protected virtual void BeforeSettingValue(string propertyName, object oldValue, object newValue)
		{ }

		protected virtual void AfterSettingValue(string propertyName, object oldValue, object newValue)
		{ }

		[NotifyPropertyChangedInvocator]
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The cached base notification goes first. Dependents then follow in a fixed order:
			// properties, methods, then commands.
			base.OnPropertyChanged(propertyName);

			RaisePropertyChangedForDependencyProperties(propertyName);
			ExecuteDependencyMethods(propertyName);
			RaiseCanExecuteChangedForDependencyCommands(propertyName);
		}

		protected virtual void RaiseCanExecuteChangedForDependencyCommands(string propertyName)
		{
			if (!_reflectedAutomatism)
			{
				return;
			}

			foreach (var commandName in _manager.GetAllCanExecuteCommandNamesDependsOnPropertysChanged(propertyName))
			{
				RaiseCanExecuteChanged(commandName);
			}
		}

		protected virtual void ExecuteDependencyMethods(string propertyName)
		{
			if (!_reflectedAutomatism)
			{
				return;
			}

			_manager.ExecuteAllMethodNamesDependsOnPropertysChanged(propertyName);
		}

		protected virtual void RaisePropertyChangedForDependencyProperties(string propertyName)
		{
			if (!_reflectedAutomatism)
			{
				return;
			}

			foreach (var dependencyPropertyName in _manager.GetAllPropertyNamesDependsOnPropertysChanged(propertyName))
			{
				RaisePropertyChanged(dependencyPropertyName);
				// Besides notifying the dependent property, the manager is asked to raise
				// CanExecuteChanged under the same name.
				_manager.RaiseCanExecuteChanged(dependencyPropertyName);
			}
		}

		/// <summary>
		/// Sealed so the order stays fixed: OnDisposing, then manager disposal when reflection is
		/// on, then OnDisposed.
		/// </summary>
		protected sealed override void Disposing()
		{
			OnDisposing();

			if (_reflectedAutomatism)
			{
				_manager.Dispose();
			}

			OnDisposed();
		}

		protected virtual void OnDisposing()
		{ }
		protected virtual void OnDisposed()
		{ }

		#endregion
	}
}
