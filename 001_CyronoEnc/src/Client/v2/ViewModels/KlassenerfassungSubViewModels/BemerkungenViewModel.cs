/*
 * Drives the remarks tab of the class entry screen, where remarks are added to or cleared from the
 * students selected in a list. Selection changes raise the virtual "SelectedItemsCount" property,
 * and the commands and the current student are marked as depending on it. Adding goes in two
 * steps: an add command records a mode and opens the picker dialog, then Apply merges the picked
 * remarks according to that mode and the current tab. Cancel and Apply both empty the pick list
 * and close the dialog, so each dialog session starts with an empty list.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Framework.Core.Messaging;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class BemerkungenViewModel : KlassenerfassungSubViewModelBase
    {
        #region Fields
        /// <summary>
        /// Selected students, filled from the view; its change handler is what lets the commands
        /// re-check their enablement.
        /// </summary>
        private readonly ObservableCollection<SchuelerViewModel> _selectedItems = new ObservableCollection<SchuelerViewModel>();

        /// <summary>
        /// Set by the add commands just before the dialog opens: 1 means the current student only,
        /// 2 means every selected student; Apply reads it afterwards.
        /// </summary>
        private int _mode;
        private bool _showAddBemerkungen;

        private readonly DelegateCommand _addBemerkungCommand;
        private readonly DelegateCommand _addBemerkungenCommand;
        private readonly DelegateCommand _deleteBemerkungenCommand;
        private readonly DelegateCommand _applyCommand;
        private readonly DelegateCommand _cancelCommand;
        private readonly DelegateCommand<TabControlTags> _tabSelectionChangedCommand;
        private TabControlTags _currentTabControlTag;
        private int _selectedBemerkungenTabIndex;
        #endregion

        #region Ctor
        public BemerkungenViewModel()
        {
            // Subscribed before any command is created, so every selection change from the start
            // raises "SelectedItemsCount".
            _selectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;

            _addBemerkungCommand = new DelegateCommand(AddBemerkung, CanAddBemerkung);
            _addBemerkungenCommand = new DelegateCommand(AddBemerkungen, CanAddBemerkungen);
            _deleteBemerkungenCommand = new DelegateCommand(DeleteBemerkungen, CanDeleteBemerkungen);
            _applyCommand = new DelegateCommand(Apply, CanApply);
            _cancelCommand = new DelegateCommand(Cancel);
            // Each change to the pick list raises "SelectedBemerkungenToAddCount", which the Apply
            // command is marked as depending on.
            SelectedBemerkungenToAdd.CollectionChanged += SelectedBemerkungenToAddOnCollectionChanged;
            _tabSelectionChangedCommand = new DelegateCommand<TabControlTags>(
                (selectedTabIdent) =>
                {
                    CurrentTabControlTag = selectedTabIdent;
                });
            CurrentTabControlTag = TabControlTags.ZeugnisBemerkung;
            // The tab index is taken straight from the enum value, so the tab order in the view
            // must match the TabControlTags numbering.
            SelectedBemerkungenTabIndex = (int)(CurrentTabControlTag);
        }
        #endregion

        #region EventHandlers
        private void SelectedBemerkungenToAddOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            OnPropertyChanged("SelectedBemerkungenToAddCount");
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Length limits passed only to the single-student merges in Apply; the multi-student
        /// merges receive no limit.
        /// </summary>
        public int MaxLengthZeugnisBemerkung { get; set; } = 1500;

        public int MaxLengthZeugnisBeiblattBemerkung { get; set; } = 3000;

        public TabControlTags CurrentTabControlTag
        {
            get
            {
                return _currentTabControlTag;
            }
            set
            {
                if (_currentTabControlTag != value)
                {
                    _currentTabControlTag = value;
                    OnPropertyChanged("CurrentTabControlTag");
                }
            }
        }
        public int SelectedBemerkungenTabIndex
        {
            get
            {
                return _selectedBemerkungenTabIndex;
            }
            set
            {
                if (_selectedBemerkungenTabIndex != value)
                {
                    _selectedBemerkungenTabIndex = value;
                    OnPropertyChanged("SelectedBemerkungenTabIndex");
                }
            }
        }
        public override string Title { get { return "Bemerkungen"; } }

        public ObservableCollection<ZeugnisBemerkungenType> SelectedBemerkungenToAdd { get; } = new ObservableCollection<ZeugnisBemerkungenType>();

        public ObservableCollection<SchuelerViewModel> SelectedItems
        {
            get { return _selectedItems; }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public SchuelerViewModel SelectedSchueler { get { return SelectedItems.LastOrDefault(); } }

        public bool ShowAddBemerkungen
        {
            get
            {
                return _showAddBemerkungen;
            }
            // The dialog message is sent on every set, even when the value does not change, so
            // listeners hear about each open and close request.
            set
            {
                _showAddBemerkungen = value;
                Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = value });
                OnPropertyChanged("ShowAddBemerkungen");
            }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public ICommand AddBemerkungCommand
        {
            get { return _addBemerkungCommand; }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public ICommand AddBemerkungenCommand { get { return _addBemerkungenCommand; } }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public ICommand DeleteBemerkungenCommand { get { return _deleteBemerkungenCommand; } }

        [DependsOnProperty("SelectedBemerkungenToAddCount", IsVirtualProperty = true)] 
        public ICommand ApplyCommand { get { return _applyCommand; } }

        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
        }
        public ICommand TabSelectionChangedCommand
        {
            get { return _tabSelectionChangedCommand; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Merges the picked remarks into the field that belongs to the current tab. Example: after
        /// AddBemerkung on the Beiblatt tab with two remarks picked, only the current student gets
        /// both, capped at 3000 characters. For any tag other than the two handled cases the
        /// switches do nothing, yet the list is still cleared, the dialog closed and the screen
        /// marked as modified.
        /// </summary>
        private void Apply()
        {
            Console.WriteLine("Apply");
            if (_mode == 1)
            {
                switch (CurrentTabControlTag)
                {
                    case TabControlTags.ZeugnisBemerkung:
                        {
                            SelectedSchueler.MergeZeugnisbemerkung(SelectedBemerkungenToAdd, MaxLengthZeugnisBemerkung);
                            break;
                        }
                    case TabControlTags.ZeugnisBeiblattBemerkung:
                        {
                            SelectedSchueler.MergeZeugnisBeiblattBemerkung(SelectedBemerkungenToAdd, MaxLengthZeugnisBeiblattBemerkung);
                            break;
                        }
                }
            }
            else if (_mode == 2)
            {
                // Mode 2 reaches every selected student, not only the current one.
                foreach (var selectedItem in SelectedItems)
                {
                    switch (CurrentTabControlTag)
                    {
                        case TabControlTags.ZeugnisBemerkung:
                            {
                                selectedItem.MergeBemerkungen(SelectedBemerkungenToAdd);
                                break;
                            }
                        case TabControlTags.ZeugnisBeiblattBemerkung:
                            {
                                selectedItem.MergeBeiblattBemerkungen(SelectedBemerkungenToAdd);
                                break;
                            }

                    }
                }
            }
            // Clearing also raises the count change, which disables Apply until new remarks are
            // picked.
            SelectedBemerkungenToAdd.Clear();
            ShowAddBemerkungen = false;
            SetIsModified();
        }

        private bool CanApply()
        {
            return SelectedBemerkungenToAdd.Count > 0;
        }

        /// <summary>
        /// Discards the picks without touching any student and without marking the screen as
        /// modified.
        /// </summary>
        private void Cancel()
        {
            Console.WriteLine("Cancel");
            SelectedBemerkungenToAdd.Clear();
            ShowAddBemerkungen = false;
        }

        private void AddBemerkung()
        {
            _mode = 1;
            Console.WriteLine("Add Bemerkung");
            ShowAddBemerkungen = true;
        }

        private bool CanAddBemerkung()
        {
            return SelectedSchueler != null;
        }

        private void AddBemerkungen()
        {
            _mode = 2;
            Console.WriteLine("Add Bemerkungen");
            ShowAddBemerkungen = true;
        }

        private bool CanAddBemerkungen()
        {
            return SelectedItems.Count > 0;
        }

        /// <summary>
        /// Clears only the remark field of the current tab, for each selected student.
        /// </summary>
        private void DeleteBemerkungen()
        {
            foreach (var schuelerViewModel in SelectedItems)
            {

                switch (CurrentTabControlTag)
                {
                    case TabControlTags.ZeugnisBemerkung:
                        {
                            schuelerViewModel.ClearBemerkungen();
                            break;
                        }
                    case TabControlTags.ZeugnisBeiblattBemerkung:
                        {
                            schuelerViewModel.ClearBeiblattBemerkungen();
                            break;
                        }
                }
            }
        }

        private bool CanDeleteBemerkungen()
        {
            return SelectedItems.Count > 0;
        }

        private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedItemsCount");
        }

        protected override bool SubViewModelIsVisible()
        {
            // A missing class hides the tab, as does a class without remark entry.
            return Klasse != null && Klasse.Bemerkungserfassung;
        }
        #endregion
    }
}
