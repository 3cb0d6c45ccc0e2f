/*
 * Common base for client view models. It tracks an unsaved-changes flag, and when the flag is set
 * it notifies listeners through a private OnModified event and a messenger broadcast. It also
 * offers activation hooks and lazily built dialog helpers. Derived property setters call
 * SetIsModified, and ApplyChanges or CancelChanges clear the flag again. The nested Memento
 * snapshots a model's writable public properties so they can be written back later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cyrono.Enc.Client.v2.Messages;
using Framework.Core.Messaging;
using Cyrono.Wpf.Framework.Controls.Dialogs;
using Cyrono.Wpf.Framework.Services;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.Implementation
{
    public abstract class EncViewModelBase : ViewModelBase
    {
        /// <summary>
        /// These fields are static, so one locator and one dialog service, created on first access,
        /// are shared by every view model.
        /// </summary>
        private static NamingConventionDialogTypeLocator _dialogTypeLocator;
        private static IDialogService _dialogService;
        private bool _isModified;
        private event EventHandler _onModified;

        protected NamingConventionDialogTypeLocator DialogTypeLocator =>
            _dialogTypeLocator ?? (_dialogTypeLocator = new NamingConventionDialogTypeLocator());

        protected IDialogService DialogService => _dialogService ?? (_dialogService = new DialogService());
        protected IDialogCoordinator DialogCoordinator => Cyrono.Wpf.Framework.Controls.Dialogs.DialogCoordinator.Instance;

        protected EncViewModelBase() : base(true)
        {
        }

        /// <summary>
        /// Activate and Deactivate are public entry points that forward to the protected virtual
        /// hooks subclasses override.
        /// </summary>
        public void Activate()
        {
            OnActivating();
        }

        public void Deactivate()
        {
            OnDeactivating();
        }

        protected virtual void OnActivating()
        {
        }

        protected virtual void OnDeactivating()
        {
        }

        public virtual string Title { get; protected set; }

        public virtual void ShowDetails()
        {
        }

        /// <summary>
        /// Clears IsModified through UnsetIsModified. An override that skips the base call keeps
        /// the flag set.
        /// </summary>
        public virtual void ApplyChanges()
        {
            UnsetIsModified();
        }

        public virtual void CancelChanges()
        {
            UnsetIsModified();
        }

        protected virtual void RaiseOnModified()
        {
            _onModified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// When called from a property setter, CallerMemberName supplies that property's name. For
        /// example, a setter of Note raises PropertyChanged for Note, then sets IsModified to true,
        /// fires OnModified and broadcasts an ItemModifiedMessage. This happens on every call, even
        /// when the model is already modified.
        /// </summary>
        protected void SetIsModified([CallerMemberName] string propertyName = null)
        {
            if (!string.IsNullOrEmpty(propertyName))
            {
                OnPropertyChanged(propertyName);
            }

            IsModified = true;
            RaiseOnModified();
            Messenger.Instance.Send(new ItemModifiedMessage());
        }

        protected void UnsetIsModified()
        {
            IsModified = false;
            // Invokes the event directly instead of calling RaiseOnModified, so an override of
            // RaiseOnModified is not reached when the flag is cleared.
            _onModified?.Invoke(this, EventArgs.Empty);
        }

        public bool IsModified
        {
            get { return _isModified; }
            set
            {
                // PropertyChanged for IsModified is raised only when the value actually changes.
                if (_isModified != value)
                {
                    _isModified = value;
                    this.OnPropertyChanged(nameof(IsModified));
                }
            }
        }

        public event EventHandler OnModified
        {
            // The explicit accessors keep handlers in the private delegate field, so both
            // RaiseOnModified and UnsetIsModified can invoke it.
            add { _onModified = Delegate.Combine(_onModified, value) as EventHandler; }
            remove { _onModified = Delegate.Remove(_onModified, value) as EventHandler; }
        }

        /// <summary>
        /// Snapshot of T's public instance properties that have both a getter and a setter; Restore
        /// writes the stored values back onto a model. Reference-typed values are kept as
        /// references, so changes made inside those objects are not undone.
        /// </summary>
        protected class Memento<T>
        {
            private readonly Dictionary<PropertyInfo, object> _properties =
                new Dictionary<PropertyInfo, object>();

            public Memento(T originalModel)
            {
                Apply(originalModel);
            }

            public void Apply(T model)
            {
                // Clearing first makes each Apply replace the previous snapshot completely.
                _properties.Clear();

                var properties =
                    from p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    where p.CanRead && p.CanWrite
                    select p;

                foreach (var property in properties.Where(property => !_properties.ContainsKey(property)))
                {
                    _properties.Add(property, property.GetValue(model, null));
                }
            }

            public void Restore(T model)
            {
                foreach (var property in _properties)
                {
                    property.Key.SetValue(model, property.Value, null);
                }
            }
        }
    }
}
