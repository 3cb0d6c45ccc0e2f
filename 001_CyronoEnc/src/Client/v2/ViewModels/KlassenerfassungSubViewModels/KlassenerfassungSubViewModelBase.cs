using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    /// <summary>
    /// Base for the tabs of class entry. Each tab rebuilds its data when the class changes and
    /// decides from that class whether it is shown.
    /// </summary>
    public abstract class KlassenerfassungSubViewModelBase : EncViewModelBase
    {
        #region Fields

        private bool _isVisible;
        protected KlasseViewModel _klasse;

        #endregion

        #region Constructor

        protected KlassenerfassungSubViewModelBase() : base()
        {
            RegisterMessengerHandlers();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Sealed, so derived tabs cannot change which handlers are registered here.
        /// </summary>
        protected sealed override void RegisterMessengerHandlers()
        {
            base.RegisterMessengerHandlers();
        }

        /// <summary>
        ///     Method that can be overriden in derived classes to indicate whether the subview should be visible in the
        ///     knoteneingabe-tab control
        /// </summary>
        /// <returns>
        ///     True if visible, false otherwise
        /// </returns>
        protected virtual bool SubViewModelIsVisible()
        {
            // Hidden by default, so a tab that does not override this is never shown.
            return false;
        }


        /// <summary>
        ///     Method that can be overridden from derived classes to react on a change of the Klasse property
        /// </summary>
        protected virtual void OnKlasseChanged()
        {
        }

        /// <summary>
        /// Updates the klasse.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        [Framework.Core.Messaging.MessageHandler]
        public void UpdateKlasse(SelectedClassChangedMessage msg)
        {
            Klasse = msg.Klasse;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the klasse.
        /// </summary>
        /// <value>The klasse.</value>
        public KlasseViewModel Klasse
        {
            get => _klasse;
            set
            {
                // Comparison is by reference. Sending the same instance again rebuilds nothing,
                // while a different instance with equal data does.
                if (!ReferenceEquals(_klasse, value))
                {
                    _klasse = value;
                    // Order matters here. Derived lists are rebuilt before bindings are notified
                    // and before SubViewModelIsVisible reads the new class.
                    OnKlasseChanged();
                    OnPropertyChanged(nameof(Klasse));
                    IsVisible = SubViewModelIsVisible();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
        [DependsOnProperty(nameof(Klasse))]
        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                // Notifies only on an actual change.
                if (_isVisible != value)
                {
                    _isVisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }
        #endregion
    }
}
