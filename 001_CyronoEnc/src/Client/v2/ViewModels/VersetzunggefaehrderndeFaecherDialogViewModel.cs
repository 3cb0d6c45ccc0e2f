/*
 * Backs a dialog that edits one student's GefaehrdeteFaecher, where each entry is tied to a
 * specific course record. A private master list of the student's subjects is filtered into
 * AllFaecher after every change, so the choice list offers only subjects not yet in
 * GefaehrdeteFaecher. Adding builds a new GefaehrdetesFachType from the selected subject and
 * course record. Removing one entry or all entries puts their subjects back into the choices. Each
 * edit calls RaiseOnModified, and collection changes raise a GefaehrdeteFaecherCount notification
 * that RemoveAllCommand is declared to depend on.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public class VersetzunggefaehrderndeFaecherDialogViewModel : EncViewModelBase
    {
        private BelegteFaecherType _selectedFachItem;
        private KursDatenType _selectedKursDatenType;
        private GefaerdetesFachItem _selectedGefaehrdetesFachItem;
        private readonly DelegateCommand _addSelectedItemCommand;
        private readonly DelegateCommand _removeSelectedCommand;
        private readonly DelegateCommand _removeAllCommand;
        /// <summary>
        /// Master copy of the student's subjects. AllFaecher is rebuilt from it by
        /// CalculateAllFaecher rather than edited on its own.
        /// </summary>
        private readonly List<BelegteFaecherType> _allFaecher = new List<BelegteFaecherType>();

        public VersetzunggefaehrderndeFaecherDialogViewModel(SchuelerViewModel schueler)
        {
            Schueler = schueler;
            // Existing entries are paired with their course record, found first by subject name
            // and then by SchuelerKursZuordnungID. If nothing matches, SelectedKursData stays
            // null.
            GefaehrdeteFaecher = new ObservableCollection<GefaerdetesFachItem>(schueler.GetGefaehrdeteFaecher()
                .Select(gf => new GefaerdetesFachItem
                {
                    GefaehrdetesFachType = gf,
                    // find the preset course record from the existing student/course assignment
                    SelectedKursData = Schueler.GetDistinctByFachUndKursArtKursdaten(gf.FachBezeichnung)?.FirstOrDefault(a=>a.SchuelerKursZuordnungID == gf.SchuelerKursZuordnungID)
                }));
            // Subscribed after the initial fill, so the constructor's own items raise no count
            // notification.
            GefaehrdeteFaecher.CollectionChanged += OnGefaehrdeteFaecherCollectionChanged;
            _allFaecher.AddRange(schueler.GetBelegteFaecher());
            // Must run after GefaehrdeteFaecher is filled, or subjects that are already marked
            // would still be offered for adding.
            CalculateAllFaecher();
            _addSelectedItemCommand = new DelegateCommand(AddSelectedItem, CanAddSelectedItem);
            _removeSelectedCommand = new DelegateCommand(RemoveSelectedItem, CanRemoveSelectedItem);
            _removeAllCommand = new DelegateCommand(RemoveAll, CanRemoveAll);
        }

        private void OnGefaehrdeteFaecherCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // GefaehrdeteFaecherCount has no backing property here. The name only matches the
            // virtual dependency declared on RemoveAllCommand.
            OnPropertyChanged("GefaehrdeteFaecherCount");
        }

        public SchuelerViewModel Schueler { get; }
        public ObservableCollection<BelegteFaecherType> AllFaecher { get; } = new ObservableCollection<BelegteFaecherType>();
        public ObservableCollection<KursDatenType> SelectedFachItemKursDaten { get; } = new ObservableCollection<KursDatenType>();
        public ObservableCollection<GefaerdetesFachItem> GefaehrdeteFaecher { get; }

        public GefaerdetesFachItem SelectedGefaehrdetesFachItem
        {
            get => _selectedGefaehrdetesFachItem;
            set
            {
                _selectedGefaehrdetesFachItem = value;
                OnPropertyChanged(nameof(SelectedGefaehrdetesFachItem));
            }
        }

        /// <summary>
        /// Declared dependent on AllFaecher. It becomes false once every subject of the student has
        /// been marked.
        /// </summary>
        [DependsOnProperty(nameof(AllFaecher))]
        public bool HasFaecherToAdd => AllFaecher.Count > 0;

        public BelegteFaecherType SelectedFachItem
        {
            get => _selectedFachItem;
            set
            {
                _selectedFachItem = value;
                OnPropertyChanged(nameof(SelectedFachItem));
            }
        }

        /// <summary>
        /// Tied to both selections, which matches the two checks in CanAddSelectedItem.
        /// </summary>
        [DependsOnProperty(nameof(SelectedFachItem))]
        [DependsOnProperty(nameof(SelectedKursDatenType))]
        public ICommand AddSelectedItemCommand => _addSelectedItemCommand;
        
 
        [DependsOnProperty(nameof(SelectedGefaehrdetesFachItem))]
        public ICommand RemoveSelectedItemCommand => _removeSelectedCommand;

        [DependsOnProperty("GefaehrdeteFaecherCount", IsVirtualProperty = true)]
        public ICommand RemoveAllCommand => _removeAllCommand;

        public KursDatenType SelectedKursDatenType
        {
            get => _selectedKursDatenType;
            set
            {
                _selectedKursDatenType = value;
                OnPropertyChanged(nameof(SelectedKursDatenType));
            }
        }

        private void CalculateAllFaecher()
        {
            AllFaecher.Clear();
            foreach (var item in _allFaecher)
            {
                // Subjects are matched only by FachBezeichnung, so one marked entry hides the
                // subject even if it has several course records. For example, a master list of
                // Math and German with Math marked gives AllFaecher = German.
                if (!GefaehrdeteFaecher.Any(a => a.FachBezeichnung == item.FachBezeichnung))
                {
                    AllFaecher.Add(item);
                }
            }
        }

        [DependsOnProperty(nameof(SelectedFachItem))]
        private void CalculateKursDatenForSelectedFach()
        {
            // Cleared first, so a null selection leaves the course list empty.
            SelectedFachItemKursDaten.Clear();
            if (SelectedFachItem == null)
                return;
            foreach (var item in Schueler.GetDistinctByFachUndKursArtKursdaten(SelectedFachItem.FachBezeichnung))
            {
                SelectedFachItemKursDaten.Add(item);
            }
            // take it over automatically when there is exactly one row
            if (SelectedFachItemKursDaten.Count == 1)
            {
                // With zero or several rows, SelectedKursDatenType is left unchanged.
                SelectedKursDatenType = SelectedFachItemKursDaten.First();
            }
        }

        private void AddSelectedItem()
        {
            System.Console.WriteLine("Add "+ SelectedFachItem.FachBezeichnung+" to GefaehrdeteFaecher");
            // SchuelerKursZuordnungID and SchulnoteID come from the chosen course record, so both
            // selections must be set. CanAddSelectedItem requires both before the command can run.
            var newGefaehrdetesFach = new GefaehrdetesFachType
            {
                FachBezeichnung = SelectedFachItem.FachBezeichnung,
                Login = EncDataAccess.Instance.UserLogin,
                SchuelerID = Schueler.Model.SchuelerID,
                SchuelerKursZuordnungID = SelectedKursDatenType.SchuelerKursZuordnungID,
                SchulnoteID = SelectedKursDatenType.SchulnoteID
            };
            GefaehrdeteFaecher.Add(new GefaerdetesFachItem { GefaehrdetesFachType = newGefaehrdetesFach, SelectedKursData = SelectedKursDatenType});
            // Recalculated so the newly marked subject drops out of the choices.
            CalculateAllFaecher();
            RaiseOnModified();
        }

        private bool CanAddSelectedItem()
        {
            return SelectedFachItem != null && SelectedKursDatenType != null;
        }

        private void RemoveSelectedItem()
        {
            // The recalculation that follows puts the removed subject back into AllFaecher.
            GefaehrdeteFaecher.Remove(SelectedGefaehrdetesFachItem);
            CalculateAllFaecher();
            RaiseOnModified();
        }

        private bool CanRemoveSelectedItem()
        {
            return SelectedGefaehrdetesFachItem != null;
        }

        private void RemoveAll()
        {
            GefaehrdeteFaecher.Clear();
            CalculateAllFaecher();
            RaiseOnModified();
        }

        private bool CanRemoveAll()
        {
            // An empty list disables the remove-all command.
            return GefaehrdeteFaecher.Any();
        }

        /// <summary>
        /// Row wrapper that pairs the stored entry with the course record shown for it.
        /// FachBezeichnung reads through GefaehrdetesFachType, so that property must be set before
        /// the row is read.
        /// </summary>
        public class GefaerdetesFachItem
        {
            public GefaehrdetesFachType GefaehrdetesFachType { get; set; }
            public string FachBezeichnung => GefaehrdetesFachType.FachBezeichnung;
            public KursDatenType SelectedKursData { get; set; }
        }
    }
}
