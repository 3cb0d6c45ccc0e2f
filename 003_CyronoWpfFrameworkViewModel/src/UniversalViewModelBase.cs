/*
 * Stores property values in a concurrent dictionary keyed by property name, so derived view models
 * can back properties with Get and Set instead of fields. Get returns a stored value, or first
 * stores a default or initializer result. Set adds new entries or updates changed ones and then
 * raises notifications. SetDynamicProperty registers an entry up front with its own notify flag
 * and change action, while SetProperty serves ordinary field-backed properties. Dispose only calls
 * the virtual Disposing hook.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Cyrono.Wpf.Framework.ViewModel
{
	public abstract class UniversalViewModelBase : UniversalCachedViewModelBase, IDisposable
	{
		#region Felder

		/// <summary>
		/// Each item holds the value, its name, a modified flag, a notify flag and an optional
		/// action run on change.
		/// </summary>
		private readonly ConcurrentDictionary<string, DynamicPropertyItem> _dynamicProperties;
		#endregion

		#region Konstruktoren

		protected UniversalViewModelBase()
		{
			_dynamicProperties = new ConcurrentDictionary<string, DynamicPropertyItem>();
		}

		#endregion

		#region Geschützte Methoden

		protected bool DynamicPropertyExists(string propertyName)
		{
			return _dynamicProperties.ContainsKey(propertyName);
		}

		protected virtual bool PropertyCanBeVerifiedByName(string propertyName)
		{
			return true;
		}

		protected virtual void VerifyPropertyName(string propertyName)
		{ }

		protected T Get<T>([CallerMemberName] string propertyName = null)
		{
			return Get<T>(default(T), propertyName);
		}

		/// <summary>
		/// On first access the default is stored through Set, which raises PropertyChanged, and is
		/// then read back. For example, Get(5) on a new property stores 5, notifies and returns 5.
		/// </summary>
		protected T Get<T>(T defaultValue, [CallerMemberName] string propertyName = null)
		{
			if (PropertyExists(propertyName))
			{
				// The cast throws if the stored value has another type, or if it is null and T is
				// a value type.
				return (T) _dynamicProperties[propertyName].Value;
			}

			Set(defaultValue, propertyName);

			return Get<T>(propertyName);
		}

		/// <summary>
		/// A null initializer returns default without storing anything, so the next call looks
		/// again. Otherwise the initializer runs once and its result is stored.
		/// </summary>
		protected T Get<T>(Func<T> initValue, [CallerMemberName] string propertyName = null)
		{
			if (PropertyExists(propertyName))
			{
				return (T) _dynamicProperties[propertyName].Value;
			}

			if (initValue == null)
			{
				return default;
			}

			Set(initValue(), propertyName);

			return Get<T>(propertyName);
		}

		protected T Get<T>(Expression<Func<T>> expression, Func<T> initValue)
		{
			return Get(initValue, GetPropertyNameFromExpression(expression));
		}

		protected T Get<T>(Expression<Func<T>> expression, T defaultValue)
		{
			var propertyName = GetPropertyNameFromExpression(expression);

			return Get(defaultValue, propertyName);
		}

		protected T Get<T>(Expression<Func<T>> expression)
		{
			return Get<T>(GetPropertyNameFromExpression(expression));
		}

		/// <summary>
		/// Three early returns skip unchanged values: null over null, and a stored non-null value
		/// that Equals the new one. A changed value is written and marked modified. A new name is
		/// added, not marked modified, and notified at once. Both paths then go through
		/// RaisePropertyChangedEventForDynamicPropertyIfNeeded, so a new property with notification
		/// on is announced twice.
		/// </summary>
		public void Set<T>(T value, [CallerMemberName] string propertyName = null)
		{
			if (PropertyExists(propertyName))
			{
				if (_dynamicProperties[propertyName] == null && value == null)
				{
					return;
				}

				// A null stored value with a non-null new value falls through to the update.
				if (_dynamicProperties[propertyName].Value == null && value == null)
				{
					return;
				}

				if (_dynamicProperties[propertyName] != null && _dynamicProperties[propertyName].Value != null &&
					_dynamicProperties[propertyName].Value.Equals(value))
				{
					return;
				}

				_dynamicProperties[propertyName].Value = value;
				_dynamicProperties[propertyName].IsModified = true;
			}
			else
			{
				// TryAdd ignores a name another thread added in between, but notification still
				// follows.
				_dynamicProperties.TryAdd(propertyName, new DynamicPropertyItem
				{
					Value = value,
					Name = propertyName,
					NotifyOnValueChanged = true
				});

				OnPropertyChanged(propertyName);
			}

			RaisePropertyChangedEventForDynamicPropertyIfNeeded(propertyName);
		}

		/// <summary>
		/// Compares with object.Equals, so an equal value changes nothing, raises nothing and
		/// returns false. The result tells the caller whether storage changed.
		/// </summary>
		protected virtual bool SetProperty<T>(ref T storage, T newValue, [CallerMemberName] string propertyName = null)
		{
			if (Equals(storage, newValue))
			{
				return false;
			}

			storage = newValue;

			RaisePropertyChanged(propertyName);

			return true;
		}

		/// <summary>
		/// Does nothing for names not in the dictionary. Otherwise it notifies if the item asks for
		/// it, and then runs the item's change action whether or not it notified.
		/// </summary>
		protected void RaisePropertyChangedEventForDynamicPropertyIfNeeded(string propertyName)
		{
			if (!PropertyExists(propertyName))
			{
				return;
			}

			if (_dynamicProperties[propertyName].NotifyOnValueChanged)
			{
				RaisePropertyChanged(propertyName);
			}

			_dynamicProperties[propertyName].ActionOnValueChanged?.Invoke();
		}

		/// <summary>
		/// An existing name is left untouched, including its value and action. Registering raises
		/// no notification.
		/// </summary>
		protected void SetDynamicProperty(string propertyName, object initValue, bool notifyOnValueChanged = true,
										Action actionOnValueChanged = null)
		{
			if (_dynamicProperties.ContainsKey(propertyName))
			{
				return;
			}

			_dynamicProperties.TryAdd(propertyName, new DynamicPropertyItem
			{
				Value = initValue,
				Name = propertyName,
				ActionOnValueChanged = actionOnValueChanged,
				NotifyOnValueChanged = notifyOnValueChanged
			});
		}

		protected void Set<T>(Expression<Func<T>> expression, T value)
		{
			Set(value, GetPropertyNameFromExpression(expression));
		}

		/// <summary>
		/// Only a member access body is accepted. For example, () =&gt; Title gives "Title", while
		/// () =&gt; Title.Length gives "Length", because only the outermost member is taken.
		/// Anything else throws ArgumentException.
		/// </summary>
		private static string GetPropertyNameFromExpression<T>(Expression<Func<T>> expression)
		{
			if (expression == null)
			{
				throw new ArgumentNullException(nameof(expression));
			}

			var memberExpression = expression.Body as MemberExpression;

			if (memberExpression == null)
			{
				throw new ArgumentException("expression must be a property expression");
			}

			return memberExpression.Member.Name;
		}

		protected bool PropertyExists(string propertyName)
		{
			return _dynamicProperties.ContainsKey(propertyName);
		}

		protected virtual void Disposing()
		{ }

		#endregion

		#region Öffentliche Methoden

		/// <summary>
		/// Disposing is virtual; ViewModelBase seals it and splits it into OnDisposing and
		/// OnDisposed.
		/// </summary>
		public void Dispose()
		{
			Disposing();
		}

		#endregion

		#region Ereignisse

		public event AsyncCompletedEventHandler InitializationCompleted;

		#endregion
	}
}
