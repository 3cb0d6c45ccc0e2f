/*
 * Drives the class-based grade entry screen, where a catalog of classes feeds a fixed list of
 * tabbed sub views. The constructor builds the tabs first, then loads the catalog and preselects
 * the first class, then registers its message handlers and creates the commands. Selecting a class
 * broadcasts a SelectedClassChangedMessage and moves the current tab to the first visible sub
 * view. Switching tabs always deactivates the old sub view before activating the new one. Save
 * only broadcasts ItemsSavedMessage, and the save command is enabled only while
 * ItemModifiedMessage has arrived since the last ItemsSavedMessage.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Framework.Core.Messaging;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public sealed class KlassenerfassungViewModel : EncViewModelBase
    {
        /// <summary>
        /// The tab list in display order; CurrentSubViewModelIndex indexes into it.
        /// </summary>
        public ObservableCollection<EncViewModelBase> SubViewModels { get; set; } =
            new ObservableCollection<EncViewModelBase>();

        private readonly DelegateCommand _showDetailsCommand;
        private readonly DelegateCommand _saveCommand;
        /// <summary>
        /// Set by ItemModifiedMessage and cleared by ItemsSavedMessage; it is the only input to
        /// CanSave.
        /// </summary>
        private bool _hasModifications;

        public KlassenerfassungViewModel()
        {
            // The tabs must exist before the catalog sets SelectedKlasse, because choosing the tab
            // for a class searches SubViewModels.
            InitSubViews();
            InitKlassenKatalog();
            RegisterMessengerHandlers();

            _showDetailsCommand = new DelegateCommand(ShowDetails);
            _saveCommand = new DelegateCommand(Save, CanSave);
        }

        [MessageHandler]
        public void OnItemModified(ItemModifiedMessage msg)
        {
            _hasModifications = true;
            _saveCommand.RaiseCanExecuteChanged();
        }

        [MessageHandler]
        public void OnItemsSaved(ItemsSavedMessage msg)
        {
            // Save sends this same message, so a save from this screen also clears the flag and
            // disables the command.
            _hasModifications = false;
            _saveCommand.RaiseCanExecuteChanged();
        }

        [MessageHandler]
        public void OnShowDialogChanged(OnShowDialogMessage msg)
        {
            // Course selection stays locked while a dialog reports itself open and is released
            // when it reports closing.
            KursSelectionEnabled = !msg.DialogIsOpenend;
        }

        private void Save()
        {
            //Send Save message
            Framework.Core.Messaging.Messenger.Instance.Send(new ItemsSavedMessage());
        }

        private bool CanSave()
        {
            return _hasModifications;
        }

        public override void ShowDetails()
        {
            // Forwards to the active tab; with no active tab (index -1) nothing happens.
            CurrentSubViewModel?.ShowDetails();
        }

        private void SendSelectedKlasseChanged()
        {
            Framework.Core.Messaging.Messenger.Instance.Send(new SelectedClassChangedMessage {Klasse = SelectedKlasse});
        }

        private void InitSubViews()
        {
            SubViewModels.Clear();
            SubViewModels.Add(new NotenViewModel());
            SubViewModels.Add(new GesamtnotenViewModel());
            SubViewModels.Add(new FehlzeitenViewModel());
            SubViewModels.Add(new BemerkungenViewModel());
            SubViewModels.Add(new EignungViewModel());
            SubViewModels.Add(new KopfnotenViewModel());
            SubViewModels.Add(new VerbaleBeurteilungViewModel());
            SubViewModels.Add(new ProjektPruefungenViewModel());
            SubViewModels.Add(new KompetenzenFoerderprognoseViewModel());

            // Goes through the property setter, so the first tab is activated right away.
            CurrentSubViewModelIndex = 0;
        }

        [DependsOnProperty(nameof(SelectedKlasse))]
        private void OnSelectedKlasseChanged()
        {
            //Set Current SubView
            var visibleViewModel = SubViewModels.OfType<KlassenerfassungSubViewModelBase>()
                .FirstOrDefault(a => a.IsVisible);

            if (visibleViewModel == null)
            {
                // With no visible tab the index is -1, which makes CurrentSubViewModel null, so no
                // tab stays active.
                CurrentSubViewModelIndex = -1;
                return;
            }

            CurrentSubViewModelIndex = SubViewModels.IndexOf(visibleViewModel);
        }

        private void InitKlassenKatalog()
        {
            Klassen = new List<KlasseViewModel>();

            var srv = new Business.Service.KlassenerfassungService();
            foreach (var klasse in srv.GetKatalogKlassen())
            {
                Klassen.Add(new KlasseViewModel(klasse));
            }

            // An empty catalog gives null, which equals the initial field value, so the setter
            // neither broadcasts nor raises a change.
            SelectedKlasse = Klassen.FirstOrDefault();
        }


        public List<KlasseViewModel> Klassen { get; set; }

        public KlasseViewModel SelectedKlasse
        {
            get => _selectedKlasse;
            set
            {
                if (_selectedKlasse != value)
                {
                    // Listeners get the message before the property change is raised for the view.
                    _selectedKlasse = value;
                    SendSelectedKlasseChanged();
                    OnPropertyChanged();
                }
            }
        }

        private KlasseViewModel _selectedKlasse;
        private int _currentSubViewModelIndex;

        public int CurrentSubViewModelIndex
        {
            get => _currentSubViewModelIndex;
            set
            {
                // The old tab is read through the old index, so the deactivation must come before
                // the field changes. Setting the current value again deactivates and reactivates
                // the same tab.
                CurrentSubViewModel?.Deactivate();
                _currentSubViewModelIndex = value;
                OnPropertyChanged();
                CurrentSubViewModel?.Activate();
                System.Console.WriteLine($@"Current Tab : {CurrentSubViewModel?.Title}");
            }
        }

        [DependsOnProperty(nameof(CurrentSubViewModelIndex))]
        public EncViewModelBase CurrentSubViewModel
        {
            get
            {
                // Any index outside 0..Count-1 yields null. With nine tabs, both -1 and 9 give
                // null.
                if (CurrentSubViewModelIndex >= 0 && SubViewModels.Count > CurrentSubViewModelIndex)
                {
                    return SubViewModels[CurrentSubViewModelIndex];
                }

                return null;
            }
        }

        private bool _kursSelectionEnabled = true;

        public bool KursSelectionEnabled
        {
            get => _kursSelectionEnabled;
            set
            {
                _kursSelectionEnabled = value;
                OnPropertyChanged();
            }
        }

        public ICommand ShowDetailsCommand => _showDetailsCommand;
        public ICommand SaveCommand => _saveCommand;
    }
}
