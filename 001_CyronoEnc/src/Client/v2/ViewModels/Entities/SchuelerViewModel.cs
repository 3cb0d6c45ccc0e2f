/*
 * Presents one student's report data for a single half-year to a WPF view and writes edits
 * straight back through the services on EncDataAccess.Instance, keyed by the model's SchuelerID
 * and SchuelerHalbjahrID. The constructor loads the configuration for the student's
 * StufeSemesterID and derives the header texts and the promotion and graduation fields. Initial
 * must run afterwards to build the subject grades, both remark lists, head grades, competence
 * forecast, absences and project exams. The remark collections stay null until then, so the
 * delete, merge and clear methods depend on it. Edits are announced through OnPropertyChanged, and
 * persisted changes also through SetIsModified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Business.Repositories.Specifics;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// Apart from the Model and Configuration it receives in the constructor, most state is loaded
    /// lazily in Initial, and several getters query the services on every read instead of caching.
    /// </summary>
    public class SchuelerViewModel : EncViewModelBase
    {
        /// <summary>
        /// Lets the view look up a subject's grade view model by its FachBezeichnung string, for
        /// example in indexed bindings.
        /// </summary>
        public class BezeichnungFachNotenWrapper
        {
            /// <summary>
            /// Snapshot taken at construction: subjects added to the source list afterwards are not
            /// visible through the indexer.
            /// </summary>
            private List<FachViewModel> _faecher;

            public BezeichnungFachNotenWrapper(IEnumerable<FachViewModel> faecher)
            {
                _faecher = faecher.ToList();
            }

            /// <param name="index">FachBezeichnung</param>
            public FachViewModel this[string index]
            {
                // Returns null when no subject has that name; if two share a name, the first in
                // list order wins.
                get => _faecher.FirstOrDefault(a => a.FachBezeichnung == index);
            }
        }

        /// <summary>
        /// Filled by Initial with one entry per distinct FachBezeichnung, in the order the course
        /// rows arrive.
        /// </summary>
        public List<FachViewModel> FachNoten { get; } = new List<FachViewModel>();

        private readonly DelegateCommand _deleteBemerkungCommand;
        private readonly DelegateCommand _deleteZeugnisBeiblattBemerkungCommand;

        /// <summary>
        /// Null until Initial builds it from FachNoten, so BezeichnungFachNotenDictionary is also
        /// null before that.
        /// </summary>
        private SchuelerViewModel.BezeichnungFachNotenWrapper _bezeichnungFachNoten;

        public SchuelerViewModel(SchuelerItemType model)
        {
            // Model is assigned first because every Calculate method below reads from it.
            Model = model;

            // The configuration is chosen per StufeSemesterID, so students of different levels can
            // get different settings; IstVoraussichtlichenAbschlussRelevant reads it.
            Configuration = EncDataAccess.Instance.EncConfigurationService.GetConfig(model.StufeSemesterID);

            // calculate label contents
            CalculateSchulformStufeKlasseInfoText();
            CalculateSchulformBezeichnung();
            // Loads the suitability, the count of endangered subjects and the two graduation
            // forecasts from the services.
            CalculateData();

            // Each command gets its can-execute method so that deletion stays unavailable while
            // nothing is selected.
            _deleteBemerkungCommand = new DelegateCommand(DeleteBemerkung, CanDeleteBemerkung);
            _deleteZeugnisBeiblattBemerkungCommand = new DelegateCommand(DeleteZeugnisBeiblattBemerkung, CanDeleteZeugnisBeiblattBemerkung);
        }

        /// <summary>
        /// Removes the selected catalog remark from the list and, if it was already stored for this
        /// student and half-year, also deletes the stored link row. A row matches only when both
        /// its ZeugnisBemerkungID and its ZeugnisBemerkungDerSchuleID equal those of the selection.
        /// </summary>
        private void DeleteBemerkung()
        {
            var row = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault(a => a.ZeugnisBemerkungID == SelectedBemerkung.Model.ZeugnisBemerkungID && a.ZeugnisBemerkungDerSchuleID == SelectedBemerkung.Model.ZeugnisBemerkungDerSchuleID);

            // The entry already exists in the database and is deleted
            if (row != null)
                EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBemerkungenDesSchuelers(row);

            // The selection is still read here, so clearing it has to come after the lookup and
            // the removal.
            Bemerkungen.Remove(SelectedBemerkung);
            SelectedBemerkung = null;

            SetIsModified(nameof(Bemerkungen));
        }

        /// <summary>
        /// Ties the delete command to a selection; DeleteBemerkung reads SelectedBemerkung.Model
        /// without a null check.
        /// </summary>
        private bool CanDeleteBemerkung()
        {
            return SelectedBemerkung != null;
        }

        /// <summary>
        /// Same flow as DeleteBemerkung, but against the supplement (Beiblatt) list and its service
        /// methods.
        /// </summary>
        private void DeleteZeugnisBeiblattBemerkung()
        {
            var row = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBeiblattBemerkungenDesSchuelers(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault(a => a.ZeugnisBemerkungID == SelectedZeugnisBeiblattBemerkung.Model.ZeugnisBemerkungID && a.ZeugnisBemerkungDerSchuleID == SelectedZeugnisBeiblattBemerkung.Model.ZeugnisBemerkungDerSchuleID);

            // The entry already exists in the database and is deleted
            if (row != null)
                EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBeiblattBemerkungenDesSchuelers(row);

            ZeugnisBeiblattBemerkungen.Remove(SelectedZeugnisBeiblattBemerkung);
            SelectedZeugnisBeiblattBemerkung = null;

            SetIsModified(nameof(ZeugnisBeiblattBemerkungen));
        }

        private bool CanDeleteZeugnisBeiblattBemerkung()
        {
            return SelectedZeugnisBeiblattBemerkung != null;
        }

        /// <summary>
        /// Computed once in the constructor; there is no setter and no change notification.
        /// </summary>
        string _schulformStufeKlasseInfoText;
        public string SchulformStufeKlasseInfoText
        {
            get => _schulformStufeKlasseInfoText;
        }

        /// <summary>
        /// These three flags let the view hide the parts of the header whose text is null or empty.
        /// </summary>
        public bool HasKlasseBezeichnung { get => !string.IsNullOrEmpty(Model.KlasseBezeichnung); }
        public bool HasStufeSemesterBezeichnung { get => !string.IsNullOrEmpty(Model.StufeSemesterBezeichnung); }
        public bool HasUsfbkBezeichnung { get => !string.IsNullOrEmpty(Model.UsfbkBezeichnung); }

        /// <summary>
        /// Joins the non-empty parts with " - ", for example "FS/Abc", "" and "7a" give "FS/Abc -
        /// 7a"; if all three are empty, the result is an empty string.
        /// </summary>
        void CalculateSchulformStufeKlasseInfoText()
        {
            _schulformStufeKlasseInfoText = string.Join(" - ", new List<string> { Model.UsfbkBezeichnung, Model.StufeSemesterBezeichnung, Model.KlasseBezeichnung }.Where(a=> !string.IsNullOrEmpty(a)));
        }

        string _schulformBezeichnung;
        public string SchulformBezeichnung
        {
            get => _schulformBezeichnung;
        }

        /// <summary>
        /// A value starting with "FS/" is shortened to exactly "FS", any other non-empty value is
        /// kept whole, and a null or empty value leaves the field null.
        /// </summary>
        void CalculateSchulformBezeichnung()
        {
            if (!string.IsNullOrEmpty(Model.UsfbkBezeichnung))
            {
                _schulformBezeichnung = Model.UsfbkBezeichnung.StartsWith("FS/") ? "FS" : Model.UsfbkBezeichnung;
            }
        }

        /// <summary>
        /// Holds the catalog text of the half-year's suitability recommendation, or "-" when there
        /// is none; set by CalculateData.
        /// </summary>
        private string _letzteEignung;
        public string LetzteEignung
        {
            get => _letzteEignung;
            set
            {
                if (_letzteEignung != value)
                {
                    _letzteEignung = value;
                    OnPropertyChanged(nameof(LetzteEignung));
                }
            }
        }
        /// <summary>
        /// Backing field of AnzahlFaecher, which counts the student's endangered subjects.
        /// </summary>
        private int _anzahlFaecher;

        /// <summary>
        /// Backing field of VoraussichtlicheAbschlussTendenzID; the property itself is declared
        /// after AbschlussprognoseID.
        /// </summary>
        private int _voraussichtlicheAbschlussTendenzID;
        public int AbschlussprognoseID
        {
            get => _abschlussprognoseID;
            set
            {
                if (_abschlussprognoseID != value)
                {
                    _abschlussprognoseID = value;
                    OnPropertyChanged(nameof(AbschlussprognoseID));
                }
            }
        }

        /// <summary>
        /// Backing field of AbschlussprognoseID; both IDs start at 0 until a stored value is found.
        /// </summary>
        private int _abschlussprognoseID;
        public int VoraussichtlicheAbschlussTendenzID
        {
            get => _voraussichtlicheAbschlussTendenzID;
            set
            {
                if (_voraussichtlicheAbschlussTendenzID != value)
                {
                    _voraussichtlicheAbschlussTendenzID = value;
                    OnPropertyChanged(nameof(VoraussichtlicheAbschlussTendenzID));
                }
            }
        }

        /// <summary>
        /// Catalog key, not display text, of the expected graduation; filled by CalculateData.
        /// </summary>
        string _voraussichtlicherAbschluss;
        public string VoraussichtlicherAbschluss
        {
            get => _voraussichtlicherAbschluss;
            set
            {
                if (_voraussichtlicherAbschluss != value)
                {
                    _voraussichtlicherAbschluss = value;
                    OnPropertyChanged(nameof(VoraussichtlicherAbschluss));
                }
            }
        }
        /// <summary>
        /// Catalog key of the graduation prognosis; like VoraussichtlicherAbschluss, it is looked
        /// up in the AbschlussTendenz catalog.
        /// </summary>
        string _abschlussprognose;
        public string Abschlussprognose
        {
            get => _abschlussprognose;
            set
            {
                if (_abschlussprognose != value)
                {
                    _abschlussprognose = value;
                    OnPropertyChanged(nameof(Abschlussprognose));
                }
            }
        }

        /// <summary>
        /// Recomputes the derived fields from the stored promotion and suitability data. It runs in
        /// the constructor and again after SetVersetzungEignungRow saves a row. When a lookup finds
        /// nothing, the ID and text fields keep their previous values; only LetzteEignung falls
        /// back to "-" each time.
        /// </summary>
        void CalculateData()
        {
            var letzteEignung = "-";

            // The suitability comes from the row for the current half-year only.
            var versetzungEignung = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault();

            if (versetzungEignung != null)
            {
                if (versetzungEignung.EignungEmpfehlungArtID.HasValue)
                {
                    var eignungEmpfehlungArt = EncDataAccess.Instance.KatalogService.EignungEmpfehlungArtService.GetValue(versetzungEignung.EignungEmpfehlungArtID.Value);
                    if (eignungEmpfehlungArt != null)
                    {
                        letzteEignung = eignungEmpfehlungArt.KatalogWert;
                    }
                }
            }

            LetzteEignung = letzteEignung;

            // Counts the student's endangered subjects for all half-years, because the query uses
            // only the SchuelerID.
            AnzahlFaecher = EncDataAccess.Instance.CurrentUserDataService.GefaehrdetesFachService.GetItemsBySchuelerId(Model.SchuelerID).Count();

            // The graduation tendency comes from the first row returned for the student without a
            // half-year filter, unlike the suitability above.
            var versetzung = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID).FirstOrDefault();

            if (versetzung != null)
            {
                if (versetzung.VoraussichtlicheAbschlussTendenzID.HasValue)
                {
                    VoraussichtlicheAbschlussTendenzID = versetzung.VoraussichtlicheAbschlussTendenzID.Value;
                }
            }

            // The lookup runs even when no ID was stored, in which case it uses the previous
            // value, 0 at first; a null result leaves VoraussichtlicherAbschluss unchanged.
            var voraussichtlicherAbschluss = EncDataAccess.Instance.KatalogService.AbschlussTendenzService.GetValue(VoraussichtlicheAbschlussTendenzID);

            if (voraussichtlicherAbschluss != null)
            {
                VoraussichtlicherAbschluss = voraussichtlicherAbschluss.KatalogSchluessel;
            }

            // The prognosis ID is read from the same first student-wide row as the tendency.
            var versetzungAbschlussprognose = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID).FirstOrDefault();

            if (versetzungAbschlussprognose != null)
            {
                if (versetzungAbschlussprognose.AbschlussprognoseID.HasValue)
                {
                    AbschlussprognoseID = versetzungAbschlussprognose.AbschlussprognoseID.Value;
                }
            }

            // The prognosis ID is also resolved in the AbschlussTendenz catalog and exposed by its
            // KatalogSchluessel.
            var abschlussprognose = EncDataAccess.Instance.KatalogService.AbschlussTendenzService.GetValue(AbschlussprognoseID);

            if (abschlussprognose != null)
            {
                Abschlussprognose = abschlussprognose.KatalogSchluessel;
            }
        }

        /// <summary>
        /// Only appended to, by Initial through AddProjektPruefung, and exposed read-only as
        /// ProjektPruefungen.
        /// </summary>
        private readonly List<ProjektPruefungViewModel> _projektPruefungen = new List<ProjektPruefungViewModel>();

        /// <summary>
        /// A null exam is skipped, so a student with only exam 1 and exam 3 stored gets two
        /// entries.
        /// </summary>
        void AddProjektPruefung(ProjektPruefungType ppt)
        {
            if (ppt != null)
            {
                var projektPruefung = new ProjektPruefungViewModel(ppt, this);
                _projektPruefungen.Add(projektPruefung);
            }
        }

        public bool HatLrsNotenschutz { get; set; }

        public SchuelerItemType Model { get; }

        public BezeichnungFachNotenWrapper BezeichnungFachNotenDictionary => _bezeichnungFachNoten;
        public IEnumerable<ProjektPruefungViewModel> ProjektPruefungen => _projektPruefungen;

        /// <summary>
        /// True when every subject reports full entry, and also when FachNoten is empty, for
        /// example before Initial has run.
        /// </summary>
        public bool IstVollstaendigErfasst
        {
            get => FachNoten.All(a => a.IstVollstaendigErfasst());
        }

        /// <summary>
        /// Each FachViewModel created in Initial raises OnModified; the view then re-reads the
        /// completeness flag.
        /// </summary>
        private void OnFachModified(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(IstVollstaendigErfasst));
        }

        /// <summary>
        /// Catalog remarks (school-specific or general) attached to the report; the free-text
        /// remark is kept apart in Zeugnisbemerkung. Both collections are created by Initial.
        /// </summary>
        public ObservableCollection<ZeugnisBemerkungBaseViewModel> Bemerkungen { get; private set; }
        public ObservableCollection<ZeugnisBemerkungBaseViewModel> ZeugnisBeiblattBemerkungen { get; private set; }

        private ZeugnisBemerkungBaseViewModel _selectedBemerkung = null;
        /// <summary>
        /// Backs DeleteBemerkungCommand; DeleteBemerkung resets it to null after removal.
        /// </summary>
        public ZeugnisBemerkungBaseViewModel SelectedBemerkung
        {
            get => _selectedBemerkung;
            set
            {
                if (_selectedBemerkung != value)
                {
                    _selectedBemerkung = value;
                    OnPropertyChanged(nameof(SelectedBemerkung));
                }
            }
        }

        private ZeugnisBemerkungBaseViewModel _selectedZeugnisBeiblattBemerkung = null;
        /// <summary>
        /// Same role as SelectedBemerkung, for the supplement remark list.
        /// </summary>
        public ZeugnisBemerkungBaseViewModel SelectedZeugnisBeiblattBemerkung
        {
            get => _selectedZeugnisBeiblattBemerkung;
            set
            {
                if (_selectedZeugnisBeiblattBemerkung != value)
                {
                    _selectedZeugnisBeiblattBemerkung = value;
                    OnPropertyChanged(nameof(SelectedZeugnisBeiblattBemerkung));
                }
            }
        }

        public Service.BusinessEntities.Common.EncConfigurationItemType Configuration { get; }

        /// <summary>
        /// Returns the stored promotion and suitability row for this half-year or, if none exists,
        /// a new default row that is not stored. The caller is expected to edit it and pass it to
        /// SetVersetzungEignungRow.
        /// </summary>
        public VersetzungEignungType GetVersetzungEignungRow()
        {
            var row = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault();
            if (row == null)
            {
                row = new VersetzungEignungType()
                {
                    SchuelerID = Model.SchuelerID,
                    SchuelerHalbjahrID = Model.SchuelerHalbjahrID,
                    VersetzungID = 1, // Keine Angabe
                    IstVersetzungsgefaehrdet = false,
                    EignungEmpfehlungArtID = 1, // Keine Angabe
                    VoraussichtlicheAbschlussTendenzID = 1
                };
            }

            return row;
        }
        /// <summary>
        /// Stores the row through the service's Add. It then recomputes the derived fields and
        /// announces the two getters that re-query the service on each read.
        /// </summary>
        public void SetVersetzungEignungRow(VersetzungEignungType item)
        {
            EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.Add(item);

            CalculateData();
            OnPropertyChanged(nameof(VersetzungGefaehrdet));
            OnPropertyChanged(nameof(Versetzung));
        }

        /// <summary>
        /// Loaded by Initial; the setter only updates the field, and saving goes through
        /// SetFoerderprognoseBemerkungRow.
        /// </summary>
        private string _foerderprognoseBemerkung;
        public string FoerderprognoseBemerkung
        {
            get => _foerderprognoseBemerkung;
            set
            {
                if (_foerderprognoseBemerkung != value)
                {
                    _foerderprognoseBemerkung = value;
                }
            }
        }

        /// <summary>
        /// Never returns null: when nothing is stored, a new row with an empty remark is returned
        /// without being added.
        /// </summary>
        public FoerderprognoseBemerkungDesSchuelersType GetFoerderprognoseBemerkungRow()
        {
            var row = EncDataAccess.Instance.CurrentUserDataService.FoerderprognoseBemerkungDesSchuelersService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault();
            if (row == null)
            {
                row = new FoerderprognoseBemerkungDesSchuelersType()
                {
                    SchuelerID = Model.SchuelerID,
                    SchuelerHalbjahrID = Model.SchuelerHalbjahrID,
                    FoerderprognoseBemerkung = string.Empty,
                };
            }

            return row;
        }
        /// <summary>
        /// Reuses the stored row when there is one, so the service receives either that row or a
        /// new one, each carrying the new text.
        /// </summary>
        public void SetFoerderprognoseBemerkungRow(string bemerkung)
        {
            var row = GetFoerderprognoseBemerkungRow();
            row.FoerderprognoseBemerkung = bemerkung;

            EncDataAccess.Instance.CurrentUserDataService.FoerderprognoseBemerkungDesSchuelersService.Add(row);

            OnPropertyChanged(nameof(FoerderprognoseBemerkung));
        }

        /// <summary>
        /// Builds the view state for the student; it has to run before the remark lists, grades,
        /// head grades, absences or project exams are used. A kursArtId limits the course data to
        /// that course type, while null loads every course of the student.
        /// </summary>
        public void Initial(int? kursArtId = null)
        {
            var kursdaten = kursArtId != null ? EncDataAccess.Instance.CurrentUserDataService.KursDatenService.GetItemsBySchuelerIdAndKursArtId(Model.SchuelerID, kursArtId.Value).ToList() : EncDataAccess.Instance.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(Model.SchuelerID).ToList();
            // Assigned to the field directly so that loading neither writes back through the
            // service nor marks the record modified, as the VerbaleBeurteilung setter would.
            _verbaleBeurteilung = EncDataAccess.Instance.CurrentUserDataService.VerbaleBeurteilungDesSchuelersService.GetVerbaleBeurteilung(Model.SchuelerID, Model.SchuelerHalbjahrID);


            // Groups course rows by FachBezeichnung: the first row of a subject creates its view
            // model using that row's KursID, and each row, including the first, is added as a
            // course grade. For example, rows Mathe, Deutsch, Mathe give two subjects, with Mathe
            // holding two grades.
            foreach (var row in kursdaten)
            {
                var fachBezeichnung = row.FachBezeichnung;
                var fachVM = FachNoten.FirstOrDefault(f => f.FachBezeichnung == fachBezeichnung);
                if (fachVM == null)
                {
                    fachVM = new FachViewModel(fachBezeichnung, row.KursID, this);
                    fachVM.OnModified += OnFachModified;
                    FachNoten.Add(fachVM);
                }

                fachVM.AddKursNote(row);
            }

            // Built only after the loop, because the wrapper copies the subject list when it is
            // constructed.
            _bezeichnungFachNoten = new BezeichnungFachNotenWrapper(FachNoten);

            // Each stored link row expands into the catalog entries it references. A
            // school-specific ID takes precedence over a general one, and rows with neither ID
            // hold the free text shown by Zeugnisbemerkung, so they add nothing here.
            var bemerkungen = new List<ZeugnisBemerkungBaseViewModel>();
            var bemerkungRows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(Model.SchuelerID, Model.SchuelerHalbjahrID);
            if (bemerkungRows != null)
            {
                foreach (var bemerkungRow in bemerkungRows)
                {
                    if (bemerkungRow.ZeugnisBemerkungDerSchuleID != null)
                    {
                        var schuleBemerkungen = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenDerSchule(bemerkungRow.ZeugnisBemerkungDerSchuleID.Value);
                        bemerkungen.AddRange(schuleBemerkungen.Select(zbr => new SchulZeugnisBemerkungViewModel(zbr, this)));
                    }
                    else if (bemerkungRow.ZeugnisBemerkungID != null)
                    {
                        var allgemeinBemerkungen = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenById(bemerkungRow.ZeugnisBemerkungID.Value);
                        bemerkungen.AddRange(allgemeinBemerkungen.Select(zbr => new ZeugnisBemerkungViewModel(zbr, this)));
                    }
                }
            }

            // A new collection instance replaces the old one instead of being filled in place, so
            // a repeated Initial rebuilds the list from stored data.
            Bemerkungen = new ObservableCollection<ZeugnisBemerkungBaseViewModel>(bemerkungen);

            // Same expansion as above, for the remarks of the report supplement.
            var beiblattBemerkungen = new List<ZeugnisBemerkungBaseViewModel>();
            var beiblattBemerkungRows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBeiblattBemerkungenDesSchuelers(Model.SchuelerID, Model.SchuelerHalbjahrID);
            if (beiblattBemerkungRows != null)
            {
                foreach (var bemerkungRow in beiblattBemerkungRows)
                {
                    if (bemerkungRow.ZeugnisBemerkungDerSchuleID != null)
                    {
                        var schuleBemerkungen = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenDerSchule(bemerkungRow.ZeugnisBemerkungDerSchuleID.Value);
                        beiblattBemerkungen.AddRange(schuleBemerkungen.Select(zbr => new SchulZeugnisBemerkungViewModel(zbr, this)));
                    }
                    else if (bemerkungRow.ZeugnisBemerkungID != null)
                    {
                        var allgemeinBemerkungen = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenById(bemerkungRow.ZeugnisBemerkungID.Value);
                        beiblattBemerkungen.AddRange(allgemeinBemerkungen.Select(zbr => new ZeugnisBemerkungViewModel(zbr, this)));
                    }
                }
            }

            ZeugnisBeiblattBemerkungen = new ObservableCollection<ZeugnisBemerkungBaseViewModel>(beiblattBemerkungen);

            // Only the student's first head-grade row is used, and the view model is created only
            // once, so a repeated Initial keeps the existing one.
            var kopfnote = EncDataAccess.Instance.CurrentUserDataService.KopfnotenService.GetItemsBySchuelerId(Model.SchuelerID).FirstOrDefault();
            if (kopfnote != null)
            {
                if (KopfnotenGesamtnoten == null)
                    KopfnotenGesamtnoten = new KopfnotenGesamtnotenViewModel(kopfnote, this);
            }

            // Created once, from all competence rows of the student, whenever the service returns
            // a non-null sequence.
            var kompetenzenFoerderprognoseRows = EncDataAccess.Instance.CurrentUserDataService.KompetenzenFoerderprognoseService.GetItemsBySchuelerId(Model.SchuelerID);
            if (kompetenzenFoerderprognoseRows != null)
            {
                if (KompetenzenFoerderprognoseGesamt == null)
                    KompetenzenFoerderprognoseGesamt = new KompetenzenFoerderprognoseGesamtViewModel(kompetenzenFoerderprognoseRows, this);
            }

            // This row is never null, so when nothing is stored the remark becomes an empty
            // string.
            var foerderprognoseBemerkung = GetFoerderprognoseBemerkungRow();
            if (foerderprognoseBemerkung != null)
            {
                FoerderprognoseBemerkung = foerderprognoseBemerkung.FoerderprognoseBemerkung;
            }

            // A missing absence row is created and stored immediately, so after the first Initial
            // every student has one.
            if (FehlzeitenVerspaetungen == null)
            {
                var fehlzeitenRow = EncDataAccess.Instance.CurrentUserDataService.FehlzeitenService.GetFehlzeitenBySchuelerId(Model.SchuelerID).FirstOrDefault();
                if (fehlzeitenRow == null)
                {
                    fehlzeitenRow = new FehlzeitenType() { SchuelerID = Model.SchuelerID, SchuelerHalbjahrID = Model.SchuelerHalbjahrID };
                    EncDataAccess.Instance.CurrentUserDataService.FehlzeitenService.Add(fehlzeitenRow);
                }
                FehlzeitenVerspaetungen = new FehlzeitenVerspaetungViewModel(fehlzeitenRow, this);
            }

            // Only the exams with order 1, 2 and 3 are used, and they are added in that order; any
            // other order number is ignored, and only the first match per number counts.
            var projektPruefungen = EncDataAccess.Instance.CurrentUserDataService.ProjektPruefungenService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID);
            var projektPruefung1 = projektPruefungen.FirstOrDefault(p => p.PruefungReihenfolge == 1);
            var projektPruefung2 = projektPruefungen.FirstOrDefault(p => p.PruefungReihenfolge == 2);
            var projektPruefung3 = projektPruefungen.FirstOrDefault(p => p.PruefungReihenfolge == 3);

            AddProjektPruefung(projektPruefung1);
            AddProjektPruefung(projektPruefung2);
            AddProjektPruefung(projektPruefung3);
        }

        /// <summary>
        /// Appends the texts of the given catalog rows to the free supplement remark, separated by
        /// spaces, and cuts the result to maxLengthBemerkung. For example, "Gut" plus "A" and "B"
        /// with a limit of 6 gives "Gut A B" (7 characters), which is stored as "Gut A ". An empty
        /// current text yields " A B", with a leading space.
        /// </summary>
        public void MergeZeugnisBeiblattBemerkung(IEnumerable<ZeugnisBemerkungenType> rowList, int maxLengthBemerkung)
        {
            var bemerkung = ZeugnisBeiblattBemerkung;
            bemerkung += " " + string.Join(" ", rowList.Select(a => a.Bemerkung));

            // Assigning the property runs the ZeugnisBeiblattBemerkung setter, which creates,
            // updates or deletes the stored free-text row.
            ZeugnisBeiblattBemerkung = bemerkung.Length > maxLengthBemerkung ? bemerkung.Substring(0, maxLengthBemerkung) : bemerkung;
            OnPropertyChanged(nameof(ZeugnisBeiblattBemerkung));
        }

        /// <summary>
        /// Same merge and truncation as MergeZeugnisBeiblattBemerkung, applied to the free report
        /// remark through the Zeugnisbemerkung setter.
        /// </summary>
        public void MergeZeugnisbemerkung(IEnumerable<ZeugnisBemerkungenType> rowList, int maxLengthBemerkung)
        {
            var bemerkung = Zeugnisbemerkung;
            bemerkung += " " + string.Join(" ", rowList.Select(a => a.Bemerkung));

            Zeugnisbemerkung = bemerkung.Length > maxLengthBemerkung ? bemerkung.Substring(0, maxLengthBemerkung) : bemerkung;
            OnPropertyChanged(nameof(Zeugnisbemerkung));
        }

        /// <summary>
        /// Adds each catalog row not yet shown in the supplement list, stores a link row for it,
        /// and marks the list modified once if anything was added.
        /// </summary>
        public void MergeBeiblattBemerkungen(IEnumerable<ZeugnisBemerkungenType> rowList)
        {
            var hasModified = false;

            foreach (var row in rowList)
            {
                // A row is skipped when a general remark with its ZeugnisBemerkungID or a school
                // remark with its ZeugnisBemerkungDerSchuleID is already listed. Since each
                // accepted row is added before the next one is checked, duplicates inside rowList
                // are added only once.
                if (row.ZeugnisBemerkungID == null || !ZeugnisBeiblattBemerkungen.OfType<ZeugnisBemerkungViewModel>().Any(a => a.Model.ZeugnisBemerkungID == row.ZeugnisBemerkungID))
                {
                    if (row.ZeugnisBemerkungDerSchuleID == null || !ZeugnisBeiblattBemerkungen.OfType<SchulZeugnisBemerkungViewModel>().Any(a => a.Model.ZeugnisBemerkungDerSchuleID == row.ZeugnisBemerkungDerSchuleID))
                    {
                        ZeugnisBemerkungBaseViewModel item = null;

                        // The school ID takes precedence; a row with neither ID produces no item
                        // and is silently skipped.
                        if (row.ZeugnisBemerkungDerSchuleID != null)
                        {
                            item = new SchulZeugnisBemerkungViewModel(row, this);
                        }
                        else if (row.ZeugnisBemerkungID != null)
                        {
                            item = new ZeugnisBemerkungViewModel(row, this);
                        }

                        if (item != null)
                        {
                            ZeugnisBeiblattBemerkungen.Add(item);

                            var schuelerRow = new ZeugnisBemerkungenDesSchuelersType();
                            schuelerRow.SchuelerID = Model.SchuelerID;
                            schuelerRow.SchuelerHalbjahrID = Model.SchuelerHalbjahrID;
                            schuelerRow.ZeugnisBemerkungDerSchuleID = item.Model.ZeugnisBemerkungDerSchuleID;
                            // The Specified flags follow the XmlSerializer convention, where an
                            // optional value is written only when its flag is true, so they mirror
                            // whether each ID is present.
                            schuelerRow.ZeugnisBemerkungDerSchuleIDSpecified = item.Model.ZeugnisBemerkungDerSchuleID != null;
                            schuelerRow.ZeugnisBemerkungID = item.Model.ZeugnisBemerkungID;
                            schuelerRow.ZeugnisBemerkungIDSpecified = item.Model.ZeugnisBemerkungID != null;

                            EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.AddZeugnisBeiblattBemerkungenDesSchuelers(schuelerRow);

                            hasModified = true;
                        }
                    }
                }
            }

            if (hasModified)
                SetIsModified(nameof(ZeugnisBeiblattBemerkungen));
        }

        /// <summary>
        /// Same merge as MergeBeiblattBemerkungen, for the main report remark list and its service
        /// method.
        /// </summary>
        public void MergeBemerkungen(IEnumerable<ZeugnisBemerkungenType> rowList)
        {
            var hasModified = false;

            foreach (var row in rowList)
            {
                if (row.ZeugnisBemerkungID == null || !Bemerkungen.OfType<ZeugnisBemerkungViewModel>().Any(a => a.Model.ZeugnisBemerkungID == row.ZeugnisBemerkungID))
                {
                    if (row.ZeugnisBemerkungDerSchuleID == null || !Bemerkungen.OfType<SchulZeugnisBemerkungViewModel>().Any(a => a.Model.ZeugnisBemerkungDerSchuleID == row.ZeugnisBemerkungDerSchuleID))
                    {
                        ZeugnisBemerkungBaseViewModel item = null;

                        if (row.ZeugnisBemerkungDerSchuleID != null)
                        {
                            item = new SchulZeugnisBemerkungViewModel(row, this);
                        }
                        else if (row.ZeugnisBemerkungID != null)
                        {
                            item = new ZeugnisBemerkungViewModel(row, this);
                        }

                        if (item != null)
                        {
                            Bemerkungen.Add(item);

                            var schuelerRow = new ZeugnisBemerkungenDesSchuelersType();
                            schuelerRow.SchuelerID = Model.SchuelerID;
                            schuelerRow.SchuelerHalbjahrID = Model.SchuelerHalbjahrID;
                            schuelerRow.ZeugnisBemerkungDerSchuleID = item.Model.ZeugnisBemerkungDerSchuleID;
                            schuelerRow.ZeugnisBemerkungDerSchuleIDSpecified = item.Model.ZeugnisBemerkungDerSchuleID != null;
                            schuelerRow.ZeugnisBemerkungID = item.Model.ZeugnisBemerkungID;
                            schuelerRow.ZeugnisBemerkungIDSpecified = item.Model.ZeugnisBemerkungID != null;

                            EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.AddZeugnisBemerkungenDesSchuelers(schuelerRow);

                            hasModified = true;
                        }
                    }
                }
            }

            if (hasModified)
                SetIsModified(nameof(Bemerkungen));
        }

        /// <summary>
        /// Deletes every stored supplement row of this half-year, including the free-text one, then
        /// empties the list and announces the free-text property as well.
        /// </summary>
        public void ClearBeiblattBemerkungen()
        {
            // The rows are first copied into an array, so the loop runs over a fixed snapshot
            // while the service deletes them.
            var schuelerRows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBeiblattBemerkungenDesSchuelers(Model.SchuelerID, Model.SchuelerHalbjahrID).ToArray();
            for (var i = 0; i < schuelerRows.Count(); i++)
            {
                EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBeiblattBemerkungenDesSchuelers(schuelerRows[i]);
            }

            ZeugnisBeiblattBemerkungen.Clear();
            SetIsModified(nameof(ZeugnisBeiblattBemerkungen));
            OnPropertyChanged(nameof(ZeugnisBeiblattBemerkung));
        }

        /// <summary>
        /// Counterpart of ClearBeiblattBemerkungen for the report remarks; the free-text
        /// Zeugnisbemerkung row is deleted too, which is why that property is announced.
        /// </summary>
        public void ClearBemerkungen()
        {
            var schuelerRows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(Model.SchuelerID, Model.SchuelerHalbjahrID).ToArray();
            for (var i = 0; i < schuelerRows.Count(); i++)
            {
                EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBemerkungenDesSchuelers(schuelerRows[i]);
            }

            Bemerkungen.Clear();
            SetIsModified(nameof(Bemerkungen));
            OnPropertyChanged(nameof(Zeugnisbemerkung));
        }

        public KopfnotenGesamtnotenViewModel KopfnotenGesamtnoten { get; private set; }
        public KompetenzenFoerderprognoseGesamtViewModel KompetenzenFoerderprognoseGesamt { get; private set; }
        public FehlzeitenVerspaetungViewModel FehlzeitenVerspaetungen { get; private set; }

        /// <summary>
        /// Read directly from the service each time; the result is not cached here.
        /// </summary>
        public IEnumerable<GefaehrdetesFachType> GetGefaehrdeteFaecher()
        {
            return EncDataAccess.Instance.CurrentUserDataService.GefaehrdetesFachService.GetItemsBySchuelerId(Model.SchuelerID);
        }

        /// <summary>
        /// Copies the current grade into each endangered subject before the whole set is stored. A
        /// subject gets the SchulnoteID of its first course grade when at least one course grade
        /// has an ID above 0; otherwise it gets the dash constant. AnzahlFaecher is then recounted
        /// from the stored data.
        /// </summary>
        public void SetGefaehrdeteFaecher(IEnumerable<GefaehrdetesFachType> items)
        {
            foreach (var gFach in items)
            {
                var fachViewModel = FachNoten.FirstOrDefault(a => a.FachBezeichnung == gFach.FachBezeichnung && a.KursNoten != null && a.KursNoten.Any(b => b.SchulnoteID > 0));
                if (fachViewModel != null)
                {
                    gFach.SchulnoteID = fachViewModel.KursNoten.First().SchulnoteID;
                }
                else
                {
                    gFach.SchulnoteID = CyronoConstants.SCHULNOTE_STRICH; // note == 0
                }
            }

            EncDataAccess.Instance.CurrentUserDataService.GefaehrdetesFachService.SetItemsBySchuelerId(Model.SchuelerID, items);

            AnzahlFaecher = EncDataAccess.Instance.CurrentUserDataService.GefaehrdetesFachService.GetItemsBySchuelerId(Model.SchuelerID).Count();
        }

        /// <summary>
        /// Returns one course row per KursArtID for the subject, keeping the first row of each
        /// type. Rows from the loaded FachViewModel take precedence, and the service rows are used
        /// only when that subject was not loaded.
        /// </summary>
        public IEnumerable<KursDatenType> GetDistinctByFachUndKursArtKursdaten(string fach)
        {
            var kursdatenRows = EncDataAccess.Instance.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(Model.SchuelerID).Where(a => a.FachBezeichnung == fach);

            var fachViewModel = FachNoten.FirstOrDefault(a => a.FachBezeichnung == fach);
            if (fachViewModel != null)
            {
                return fachViewModel.KursNoten.Select(a => a.Model).DistinctBy(a => a.KursArtID);
            }

            return kursdatenRows.DistinctBy(a => a.KursArtID);
        }

        /// <summary>
        /// Loaded in Initial without the setter; every change made through the property is written
        /// to the service right away.
        /// </summary>
        private string _verbaleBeurteilung;
        public string VerbaleBeurteilung
        {
            get => _verbaleBeurteilung;
            set
            {
                if (_verbaleBeurteilung != value)
                {
                    _verbaleBeurteilung = value;
                    OnPropertyChanged(nameof(VerbaleBeurteilung));
                    EncDataAccess.Instance.CurrentUserDataService.VerbaleBeurteilungDesSchuelersService.SetVerbaleBeurteilungBySchueler(Model.SchuelerID, Model.SchuelerHalbjahrID, value);
                    SetIsModified(nameof(VerbaleBeurteilung));
                }
            }
        }

        /// <summary>
        /// Returns the enrolled subjects, one per FachBezeichnung, ordered by name with the default
        /// string comparer. The first row per name is kept, so rows Mathe(1), Deutsch, Mathe(2)
        /// give Deutsch, Mathe(1). A null FachBezeichnung makes ContainsKey throw.
        /// </summary>
        public IEnumerable<BelegteFaecherType> GetBelegteFaecher()
        {
            var faecherDic = new SortedList<string, BelegteFaecherType>();
            var items = EncDataAccess.Instance.CurrentUserDataService.BelegteFaecherService.GetBelegteFaecherBySchuelerId(Model.SchuelerID);
            foreach (var item in items)
            {
                if (!faecherDic.ContainsKey(item.FachBezeichnung))
                {
                    faecherDic.Add(item.FachBezeichnung, item);
                }
            }

            var faecher = new BelegteFaecherType[faecherDic.Count];

            int i = 0;
            foreach (var fachBezeichnung in faecherDic.Keys)
            {
                faecher[i++] = faecherDic[fachBezeichnung];
            }
            return faecher;
        }

        /// <summary>
        /// Recomputed from the service on every read, with no caching.
        /// </summary>
        public IEnumerable<BelegteFaecherType> BelegteFaecher
        {
            get => GetBelegteFaecher();
        }

        public int AnzahlFaecher
        {
            get => _anzahlFaecher;
            set
            {
                if (_anzahlFaecher != value)
                {
                    _anzahlFaecher = value;
                    OnPropertyChanged(nameof(AnzahlFaecher));
                }
            }
        }

        /// <summary>
        /// The free-text report remark is the stored row whose catalog IDs are both null; the
        /// getter returns null when no such row exists.
        /// </summary>
        public string Zeugnisbemerkung
        {
            get
            {
                var rows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(Model.SchuelerID, Model.SchuelerHalbjahrID);
                var row = rows.FirstOrDefault(a => a.ZeugnisBemerkungDerSchuleID == null && a.ZeugnisBemerkungID == null);
                return row?.ZeugnisBemerkung;
            }
            // With an empty value, an existing free-text row is deleted and nothing happens if
            // there was none. With a changed value, the existing row is updated in place, or a new
            // row is filled and added. An unchanged value causes no call and no modified flag.
            set
            {
                ZeugnisBemerkungenDesSchuelersType newEntity = null;

                var rows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(Model.SchuelerID, Model.SchuelerHalbjahrID);
                var row = rows.FirstOrDefault(a => a.ZeugnisBemerkungDerSchuleID == null && a.ZeugnisBemerkungID == null);
                if (row == null)
                {
                    newEntity = new ZeugnisBemerkungenDesSchuelersType();
                    newEntity.SchuelerID = Model.SchuelerID;
                    newEntity.SchuelerHalbjahrID = Model.SchuelerHalbjahrID;
                    row = newEntity;
                }

                if (string.IsNullOrEmpty(value))
                {
                    // The entry already exists in the database and is deleted
                    if (newEntity == null)
                    {
                        EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBemerkungenDesSchuelers(row);
                        SetIsModified(nameof(Zeugnisbemerkung));
                    }
                    // Clearing newEntity here keeps the add step below from storing an empty new
                    // row.
                    newEntity = null;
                }
                else if (row.ZeugnisBemerkung != value)
                {
                    row.ZeugnisBemerkung = value;
                    SetIsModified(nameof(Zeugnisbemerkung));
                }

                if (newEntity != null)
                {
                    EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.AddZeugnisBemerkungenDesSchuelers(newEntity);
                    SetIsModified(nameof(Zeugnisbemerkung));
                }
            }
        }

        /// <summary>
        /// Same rules as Zeugnisbemerkung, applied to the supplement remarks and the Beiblatt
        /// service methods.
        /// </summary>
        public string ZeugnisBeiblattBemerkung
        {
            get
            {
                var rows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBeiblattBemerkungenDesSchuelers(Model.SchuelerID, Model.SchuelerHalbjahrID);
                var row = rows.FirstOrDefault(a => a.ZeugnisBemerkungDerSchuleID == null && a.ZeugnisBemerkungID == null);
                return row?.ZeugnisBemerkung;
            }
            set
            {
                ZeugnisBemerkungenDesSchuelersType newEntity = null;

                var rows = EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBeiblattBemerkungenDesSchuelers(Model.SchuelerID, Model.SchuelerHalbjahrID);
                var row = rows.FirstOrDefault(a => a.ZeugnisBemerkungDerSchuleID == null && a.ZeugnisBemerkungID == null);
                if (row == null)
                {
                    newEntity = new ZeugnisBemerkungenDesSchuelersType();
                    newEntity.SchuelerID = Model.SchuelerID;
                    newEntity.SchuelerHalbjahrID = Model.SchuelerHalbjahrID;
                    row = newEntity;
                }

                if (string.IsNullOrEmpty(value))
                {
                    // The entry already exists in the database and is deleted
                    if (newEntity == null)
                    {
                        EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.DeleteZeugnisBeiblattBemerkungenDesSchuelers(row);
                        SetIsModified(nameof(ZeugnisBeiblattBemerkung));
                    }
                    newEntity = null;
                }
                else if (row.ZeugnisBemerkung != value)
                {
                    row.ZeugnisBemerkung = value;
                    SetIsModified(nameof(ZeugnisBeiblattBemerkung));
                }

                if (newEntity != null)
                {
                    EncDataAccess.Instance.CurrentUserDataService.ZeugnisBemerkungenDesSchuelersService.AddZeugnisBeiblattBemerkungenDesSchuelers(newEntity);
                    SetIsModified(nameof(ZeugnisBeiblattBemerkung));
                }
            }
        }

        /// <summary>
        /// False when there is no configuration or when its flag has no value.
        /// </summary>
        public bool IstVoraussichtlichenAbschlussRelevant
        {
            get => Configuration?.VoraussichtlicherAbschlusserfassung.HasValue == true ? Configuration.VoraussichtlicherAbschlusserfassung.Value : false;
        }

        /// <summary>
        /// Re-read from the service on each access, so SetVersetzungEignungRow only needs to raise
        /// the change notification.
        /// </summary>
        public bool VersetzungGefaehrdet
        {
            get
            {
                var row = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault();
                return row != null && row.IstVersetzungsgefaehrdet;
            }
        }

        /// <summary>
        /// Returns an empty string when no row exists for the half-year, and null when the row's
        /// VersetzungID is not found in the catalog.
        /// </summary>
        public string Versetzung
        {
            get
            {
                var row = EncDataAccess.Instance.CurrentUserDataService.VersetzungEignungService.GetItems(Model.SchuelerID, Model.SchuelerHalbjahrID).FirstOrDefault();
                if (row != null)
                {
                    var versetzung = EncDataAccess.Instance.KatalogService.VersetzungService.GetValue(row.VersetzungID);
                    return versetzung?.KatalogWert;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Declared as depending on SelectedBemerkung, the property that CanDeleteBemerkung checks.
        /// </summary>
        [DependsOnProperty(nameof(SelectedBemerkung))]
        public ICommand DeleteBemerkungCommand => _deleteBemerkungCommand;
        /// <summary>
        /// Declared as depending on SelectedZeugnisBeiblattBemerkung, which
        /// CanDeleteZeugnisBeiblattBemerkung checks.
        /// </summary>
        [DependsOnProperty(nameof(SelectedZeugnisBeiblattBemerkung))]
        public ICommand DeleteZeugnisBeiblattBemerkungCommand => _deleteZeugnisBeiblattBemerkungCommand;
    }
}
