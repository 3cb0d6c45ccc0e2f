/*
 * Wraps one student's course record for editing: the constructor keeps the record, takes a memento
 * snapshot of it and looks up the matching student once. Property setters write straight into that
 * record and call SetIsModified only when a value really changes. Grade IDs map a null record
 * value to -1 on read and any negative input back to null with its Specified flag cleared. The
 * grade texts, course catalog texts and edit permissions are looked up again through EncDataAccess
 * services on every read. CancelChanges rolls the record back from the snapshot, and the two
 * absence setters keep unexcused hours at or below total hours.
 */
#region Using Directives

using System;
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.Controls.Dialogs;
using Cyrono.Wpf.Framework.ViewModel;

#endregion

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// View model for the course grades of a student.
    /// </summary>
    public class KursNoteViewModel : EncViewModelBase
    {

        /// <summary>
        /// The edited record; every setter writes into it directly, so changes are visible to
        /// anyone holding the same instance before ApplyChanges runs.
        /// </summary>
        private readonly KursDatenType _model;
        private readonly SchuelerItemType _schuelerModel;

        private string _schulNotenText;
        private string _klausur1SchulnoteText;
        private string _klausur2SchulnoteText;
        private string _allgTeilSchulnotenText;

        /// <summary>
        /// Snapshot taken in the constructor; CancelChanges restores the record from it.
        /// </summary>
        private Memento<KursDatenType> _memento;
        /// <summary>
        /// True only while a limit message is shown; any set of either absence property arriving in
        /// that time returns without effect.
        /// </summary>
        private bool _messageThresholding;
        /// <summary>
        /// Backing fields for the error display, changed only through their property setters so
        /// each change raises notifications.
        /// </summary>
        private string _NotenErrorText;
        private string _NotenErrorTextIcon;
        private bool _HasErrorMessage;

        /// <summary>
        /// Initializes a new instance of the <see cref="KursNoteViewModel"/> class.
        /// </summary>
        public KursNoteViewModel(KursDatenType kursDaten)
        {
            _model = kursDaten;
            // Created right after the record is stored, so the snapshot holds the state the view
            // model was built with.
            _memento = new Memento<KursDatenType>(_model);

            // One service call per instance; the student is not reloaded later, so
            // CanEditFehlzeiten and the completeness check use the state at construction.
            _schuelerModel = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kursDaten.SchuelerID);
        }


        /// <summary>
        /// Calculates the text of the grade.
        /// </summary>
        private void CalculateSchulnotenText()
        {
            // A missing grade yields an empty text without a catalog lookup.
            if (NoteIsNull)
            {
                _schulNotenText = string.Empty;

                return;
            }

            // Text is taken only when the catalog returns exactly one item for the ID; zero or
            // several matches give an empty string, e.g. an ID with no catalog entry shows as
            // blank.
            var notenItems = EncDataAccess.Instance.KatalogService
                .SchulNotenService.GetItems(this.SchulnoteID);
            _schulNotenText = notenItems.Count() == 1 ? notenItems.First().Note : string.Empty;
        }

        /// <summary>
        /// Calculates the text of the grade for exam 1.
        /// </summary>
        private void CalculateKlausur1SchulnoteText()
        {
            // Same lookup as the main grade, using the exam 1 ID.
            if (Klausur1IsNull)
            {
                _klausur1SchulnoteText = string.Empty;

                return;
            }

            var notenItems = EncDataAccess.Instance.KatalogService
                .SchulNotenService.GetItems(Klausur1SchulnoteID);
            _klausur1SchulnoteText = notenItems.Count() == 1 ? notenItems.First().Note : string.Empty;
        }

        /// <summary>
        /// Calculates the text of the grade for exam 2.
        /// </summary>
        private void CalculateKlausur2SchulnoteText()
        {
            // Same lookup again, using the exam 2 ID.
            if (Klausur2IsNull)
            {
                _klausur2SchulnoteText = string.Empty;

                return;
            }

            var notenItems = EncDataAccess.Instance.KatalogService
                .SchulNotenService.GetItems(Klausur2SchulnoteID);
            _klausur2SchulnoteText = notenItems.Count() == 1 ? notenItems.First().Note : string.Empty;
        }

        /// <summary>
        /// Calculates the text of the general partial grade.
        /// </summary>
        private void CalculateAllgTeilSchulnotenText()
        {
            // Same lookup again, using the general partial grade ID.
            if (AllgTeilSchulnotenIsNull)
            {
                _allgTeilSchulnotenText = string.Empty;

                return;
            }

            var notenItems = EncDataAccess.Instance.KatalogService
                .SchulNotenService.GetItems(AllgTeilSchulnoteID);
            _allgTeilSchulnotenText = notenItems.Count() == 1 ? notenItems.First().Note : string.Empty;
        }

        public override void ApplyChanges()
        {
            // Hands the current record to the memento before the base class completes the apply
            // step.
            _memento.Apply(Model);
            base.ApplyChanges();
        }

        public override void CancelChanges()
        {
            // Restore writes into the record behind the setters, so no SetIsModified runs and the
            // changed IDs must be announced by hand below for bound controls to reread them.
            _memento.Restore(_model);
            OnPropertyChanged("SchulnoteID");
            OnPropertyChanged("Klausur1SchulnoteID");
            OnPropertyChanged("Klausur2SchulnoteID");
            OnPropertyChanged("AllgTeilSchulnoteID");
            OnPropertyChanged("KursArtID");
            OnPropertyChanged("KursOptionID");
            OnPropertyChanged("KursDifferenzierungID");

            base.CancelChanges();
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public int SchulnoteID
        {
            // Null is shown as -1 so the int binding always has a value; -1 means no grade.
            get => Model.SchulnoteID ?? -1;
            set
            {
                // Any negative input clears the grade; it is marked modified only if a grade was
                // set, so clearing twice flags once.
                if (value < 0)
                {
                    if (Model.SchulnoteID != null)
                    {
                        Model.SchulnoteID = null;
                        Model.SchulnoteIDSpecified = false;
                        this.SetIsModified(nameof(SchulnoteID));
                    }
                    
                    return;
                }

                // Writing the same ID again leaves the record and the modified state untouched.
                if (Model.SchulnoteID != value)
                {
                    Model.SchulnoteID = value;
                    Model.SchulnoteIDSpecified = true;
                    this.SetIsModified(nameof(SchulnoteID));
                }
            }
        }

        /// <summary>
        /// Is the grade null? (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(SchulnoteID))]
        public bool NoteIsNull => Model.SchulnoteID == null;

        /// <summary>
        /// Returns the calculated grade as text (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(SchulnoteID))]
        public string Schulnote
        {
            get
            {
                // Recomputed on every read, so each read of this property queries the catalog; the
                // field only holds the last result.
                this.CalculateSchulnotenText();
                return _schulNotenText;
            }
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public int Klausur1SchulnoteID
        {
            // Same null-to-minus-one mapping as SchulnoteID, for exam 1.
            get => Model.Klausur1SchulnotenID ?? -1;
            set
            {
                // Negative input clears the exam 1 grade and its Specified flag.
                if (value < 0)
                {
                    if (Model.Klausur1SchulnotenID != null)
                    {
                        Model.Klausur1SchulnotenID = null;
                        Model.Klausur1SchulnotenIDSpecified = false;
                        this.SetIsModified(nameof(Klausur1SchulnoteID));
                    }

                    return;
                }

                if (Model.Klausur1SchulnotenID != value)
                {
                    Model.Klausur1SchulnotenID = value;
                    Model.Klausur1SchulnotenIDSpecified = true;
                    this.SetIsModified(nameof(Klausur1SchulnoteID));
                }

            }
        }

        /// <summary>
        /// Is the grade null? (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(Klausur1SchulnoteID))]
        public bool Klausur1IsNull => Model.Klausur1SchulnotenID == null;

        /// <summary>
        /// Returns the calculated exam 1 grade as text (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(Klausur1SchulnoteID))]
        public string Klausur1Schulnote
        {
            get
            {
                this.CalculateKlausur1SchulnoteText();
                return _klausur1SchulnoteText;
            }
        }

        /// <summary>
        /// Is the grade null? (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(Klausur2SchulnoteID))]
        public bool Klausur2IsNull => Model.Klausur2SchulnotenID == null;

        /// <summary>
        /// Returns the calculated exam 2 grade as text (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(Klausur2SchulnoteID))]
        public string Klausur2Schulnote
        {
            get
            {
                // The text is only recomputed while the service allows extended exam 2 entry;
                // otherwise the last computed text is returned, which is null until the first
                // computation.
                if (CanEditErweiterteNoteKlausur2)
                {
                    CalculateKlausur2SchulnoteText();
                }
                return _klausur2SchulnoteText;
            }
        }

        /// <summary>
        /// Is the grade null? (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(AllgTeilSchulnoteID))]
        public bool AllgTeilSchulnotenIsNull => Model.AllgTeilSchulnotenID == null;
        
        /// <summary>
        /// Returns the calculated general partial grade as text (read by the UI)
        /// </summary>
        [DependsOnProperty(nameof(AllgTeilSchulnoteID))]
        public string AllgTeilSchulnote
        {
            get
            {
                this.CalculateAllgTeilSchulnotenText();
                return _allgTeilSchulnotenText;
            }
        }

        /// <summary>
        /// Both flags ask the service about the current record on every read.
        /// </summary>
        public bool CanAutomatischeBerechnungNote => EncDataAccess.Instance.KursNotenerfassungService.CanAutomatischeBerechnungNote(Model);
        public bool CanEditErweiterteNoteKlausur2 => EncDataAccess.Instance.KursNotenerfassungService.CanEditErweiterteNoteKLausur2(Model);

        public void ResetError()
        {
            // Goes through the setters, so each cleared value raises its own change notifications.
            this.NotenErrorText = "";
            this.NotenErrorTextIcon = "";
            this.HasErrorMessage = false;
        }

        public void SetError(string message)
        {
            this.NotenErrorText = message;
            // A null or empty message clears the icon and HasErrorMessage; any other message shows
            // "!" and sets HasErrorMessage to true.
            this.NotenErrorTextIcon = string.IsNullOrEmpty(message) ? "" : "!";
            this.HasErrorMessage = !string.IsNullOrEmpty(message);
        }


        public string NotenErrorTextIcon
        {
            get => _NotenErrorTextIcon;
            set
            {
                if (_NotenErrorTextIcon != value)
                {
                    _NotenErrorTextIcon = value;
                    this.OnPropertyChanged("NotenErrorTextIcon");
                    // Each error setter also announces CanEditErweiterteNoteKlausur2, so bound
                    // controls re-query it when the error state changes.
                    this.OnPropertyChanged("CanEditErweiterteNoteKlausur2");
                }
            }
        }
        public string NotenErrorText
        {
            get => _NotenErrorText;
            set
            {
                if (_NotenErrorText != value)
                {
                    _NotenErrorText = value;
                    this.OnPropertyChanged("NotenErrorText");
                    this.OnPropertyChanged("CanEditErweiterteNoteKlausur2");
                }
                
            }
        }
        public bool HasErrorMessage
        {
            get => _HasErrorMessage;
            set
            {
                if (_HasErrorMessage != value)
                {
                    _HasErrorMessage = value;
                    this.OnPropertyChanged("HasErrorMessage");
                    this.OnPropertyChanged("CanEditErweiterteNoteKlausur2");
                }
                
            }
        }


        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public int Klausur2SchulnoteID
        {
            // Same null-to-minus-one mapping, for exam 2.
            get => Model.Klausur2SchulnotenID ?? -1;
            set
            {
                // Negative input clears the exam 2 grade; only a real change from a set grade
                // marks it modified.
                if (value < 0)
                {
                    if (Model.Klausur2SchulnotenID !=null)
                    {
                        Model.Klausur2SchulnotenID = null;
                        Model.Klausur2SchulnotenIDSpecified = false;
                        this.SetIsModified(nameof(Klausur2SchulnoteID));
                    }
                    
                    return;
                }

                if (Model.Klausur2SchulnotenID != value)
                {
                    Model.Klausur2SchulnotenID = value;
                    Model.Klausur2SchulnotenIDSpecified = true;
                    this.SetIsModified(nameof(Klausur2SchulnoteID));
                }
            }
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public int AllgTeilSchulnoteID
        {
            // Same null-to-minus-one mapping, for the general partial grade.
            get => Model.AllgTeilSchulnotenID ?? -1;
            set
            {
                // Negative input clears the general partial grade and its Specified flag.
                if (value < 0)
                {
                    if (Model.AllgTeilSchulnotenID != null)
                    {
                        Model.AllgTeilSchulnotenID = null;
                        Model.AllgTeilSchulnotenIDSpecified = false;
                        this.SetIsModified(nameof(AllgTeilSchulnoteID));
                    }

                    return;
                }

                if (Model.AllgTeilSchulnotenID != value)
                {
                    Model.AllgTeilSchulnotenID = value;
                    Model.AllgTeilSchulnotenIDSpecified = true;
                    this.SetIsModified(nameof(AllgTeilSchulnoteID));
                }

            }
        }

        /// <summary>
        /// Returns the student model.
        /// </summary>
        public SchuelerItemType SchuelerModel => _schuelerModel;

        /// <summary>
        /// Returns the model member <see cref="KursDatenType"/> of the <see cref="KursNoteViewModel"/>.
        /// </summary>
        public KursDatenType Model => _model;

        /// <summary>
        /// Looked up from the catalog on each read; KursArtText reads KatalogSchluessel from this
        /// result.
        /// </summary>
        public KursArtType Kursart =>
            EncDataAccess.Instance.KatalogService.KursArtService.GetItem(this.Model.KursArtID);

        /// <summary>
        /// Returns the ID.
        /// </summary>
        public int KursArtID
        {
            get { return this.Model.KursArtID; }
            set
            {
                // Writes the ID and marks it modified; no Specified flag is set for this field.
                if (this.Model.KursArtID != value)
                {
                    this.Model.KursArtID = value;
                    this.SetIsModified("KursArtID");
                }
            }
        }

        /// <summary>
        /// Returns the catalog key.
        /// </summary>
        [DependsOnProperty(nameof(KursArtID))]
        public string KursArtText => Kursart.KatalogSchluessel;

        /// <summary>
        /// Returns the model member <see cref="KursOptionID"/> of the <see cref="KursNoteViewModel"/>.
        /// </summary>
        public KursOptionType Kursoption =>
            EncDataAccess.Instance.KatalogService.KursOptionService.GetItem(this.Model.KursOptionID);

        /// <summary>
        /// Returns the ID.
        /// </summary>
        public int KursOptionID
        {
            get { return this.Model.KursOptionID; }
            set
            {
                if (this.Model.KursOptionID != value)
                {
                    this.Model.KursOptionID = value;
                    this.SetIsModified("KursOptionID");
                }
            }
        }

        /// <summary>
        /// Returns the catalog key.
        /// </summary>
        [DependsOnProperty(nameof(KursOptionID))]
        public string KursoptionText => Kursoption.KatalogSchluessel;

        /// <summary>
        /// Returns the model member <see cref="KursDifferenzierungID"/> of the <see cref="KursNoteViewModel"/>.
        /// </summary>
        public KursDifferenzierungType KursDifferenzierung =>
            EncDataAccess.Instance.KatalogService.KursDifferenzierungService.GetItem(this.Model.KursDifferenzierungID);

        [DependsOnProperty(nameof(KursDifferenzierungID))]
        public string KursDifferenzierungText => KursDifferenzierung.KatalogSchluessel;
        public int KursDifferenzierungID
        {
            get { return this.Model.KursDifferenzierungID; }
            set
            {
                if (this.Model.KursDifferenzierungID != value)
                {
                    this.Model.KursDifferenzierungID = value;
                    // Unlike course type and option, a change here also sets the Specified flag to
                    // true.
                    this.Model.KursDifferenzierungIDSpecified = true;
                    this.SetIsModified("KursDifferenzierungID");
                }
            }
        }

        /// <summary>
        /// Each permission asks the KursNotenerfassungService about the current record on every
        /// read.
        /// </summary>
        public bool CanEditNote =>
            !EncDataAccess.Instance.KursNotenerfassungService.IstBenotungGesperrt(this.Model);

        public bool CanEditKursDifferenzierung => !EncDataAccess.Instance.KursNotenerfassungService.IstKursDifferenzierungGesperrt(this.Model);

        public bool CanEditKursoption => !EncDataAccess.Instance.KursNotenerfassungService.IstKursoptionGesperrt(this.Model);

        public bool CanEditErweiterteNote => EncDataAccess.Instance.KursNotenerfassungService.IstSekII(this.Model);

        public bool CanEditFehlzeiten
        {
            // The "!= true" test treats a null class-wide flag like false, so absences stay
            // editable whenever the grade is editable and the flag is not set.
            get { return CanEditNote && SchuelerModel.AnzeigeFehlzeitenKlassenweise != true; }
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public short? AnzahlVerspaetungen
        {
            get { return Model.AnzahlVerspaetungen; }
            set
            {
                // A null input stores 0 with Specified false, so the Specified flag is what
                // separates no value from zero.
                if (Model.AnzahlVerspaetungen != value)
                {
                    Model.AnzahlVerspaetungen = value ?? 0;
                    Model.AnzahlVerspaetungenSpecified = value.HasValue;
                    this.SetIsModified(nameof(AnzahlVerspaetungen));
                }
            }
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public short? FehlstundenUnentschuldigt
        {
            get { return Model.FehlstundenUnentschuldigt; }
            set
            {
                // Drops the set while a limit message is open.
                if (_messageThresholding)
                    return;

                if (Model.FehlstundenUnentschuldigt != value)
                {
                    // If FehlstundenGesamt is null, the lifted comparison is false and any value
                    // is accepted without a check.
                    if (value != null && value > FehlstundenGesamt)
                    {
                        // Set before the modal dialog so any set of either absence property during
                        // the dialog is ignored.
                        _messageThresholding = true;
                        DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehlstunden Unentschuldigt' kann nicht größer sein als 'Fehlstunden Gesamt'", MessageDialogStyle.Affirmative, null);
                        // Clamps to the total, e.g. total 10 and input 12 gives a message and
                        // stores 10.
                        value = FehlstundenGesamt;
                        _messageThresholding = false;
                    }
                    
                    // Null is stored as 0 with the Specified flag cleared, as for late arrivals.
                    Model.FehlstundenUnentschuldigt = value ?? 0;
                    Model.FehlstundenUnentschuldigtSpecified = value.HasValue;
                    this.SetIsModified(nameof(FehlstundenUnentschuldigt));
                }
            }
        }

        /// <summary>
        /// Loads the raw value (ID) through a typed value and assigns it to the SchuelerNoten object.
        /// </summary>
        public short? FehlstundenGesamt
        {
            get { return Model.FehlstundenGesamt; }
            set
            {
                // Drops the set while a limit message is open.
                if (_messageThresholding)
                    return;

                if (Model.FehlstundenGesamt != value)
                {
                    // The total is stored before the unexcused hours are checked against it.
                    Model.FehlstundenGesamt = value ?? 0;
                    Model.FehlstundenGesamtSpecified = value.HasValue;

                    if (FehlstundenUnentschuldigt != null)
                    {
                        if (value != null)
                        {
                            // Example: total 10 and unexcused 8, new total 5, so 5 is stored, the
                            // message shows and unexcused becomes 5; inside that set, 5 > 5 is
                            // false.
                            if (value < FehlstundenUnentschuldigt)
                            {
                                _messageThresholding = true;
                                DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehlstunden Unentschuldigt' kann nicht größer sein als 'Fehlstunden Gesamt'", MessageDialogStyle.Affirmative, null);
                                _messageThresholding = false;
                                // The total is already stored, so the nested set passes its
                                // guard and clamps the unexcused hours without a second message.
                                FehlstundenUnentschuldigt = value;
                            }
                        }
                        else
                        {
                            // A null total also clears the unexcused hours through their setter,
                            // which marks them modified on its own.
                            FehlstundenUnentschuldigt = null;

                        }
                    }

                    // The total is marked modified after any change to the unexcused hours.
                    this.SetIsModified(nameof(FehlstundenGesamt));
                }
            }
        }

        /// <summary>
        /// Tells whether all competences have been entered completely.
        /// </summary>
        /// <remarks>
        /// The output changes dynamically when the existing data changes.
        /// </remarks>
        public bool IsKompetenzenVollstaendigErfasst
        {
            get
            {
                bool IsKompetenzenComplete;
                int? beurteilungsartId = SchuelerModel.BeurteilungsartID;
                // The student only counts if an assessment type is set and IstExtern is not true;
                // a null IstExtern counts as not external.
                bool istSchuelerNichtExtern = (beurteilungsartId.HasValue && SchuelerModel.IstExtern != true);

                // A BEUR placeholder is incomplete if empty, "0" or a value listed in KEINE_NOTEN;
                // any other BEUR value goes through int.Parse, which throws on non-numeric text.
                // An ERGA placeholder is incomplete only if empty.
                Func<PlatzhalterType, bool> isNotComplete = p => (p.Typ == "BEUR" && (string.IsNullOrEmpty(p.Wert)
                                                                                      || p.Wert == "0" ||
                                                                                      CyronoConstants.KEINE_NOTEN.Contains(
                                                                                          int.Parse(p.Wert)))) ||
                                                                  (p.Typ == "ERGA" && string.IsNullOrEmpty(p.Wert));

                // A required competence fails if any placeholder is incomplete. An optional one
                // fails only if some but not all non-STRE placeholders are incomplete, e.g. 1 of 3
                // fails while 0 or 3 of 3 pass. The result is null when there are no competence
                // groups.
                var hasIncompleteKompetenz = Model.Kompetenzgruppen?.Any(kg => kg.Kompetenzen.Any(k =>
                {
                    if (!k.IstOptional) return k.Platzhalter.Any(p => isNotComplete(p));
                    // Check for Optional
                    var notComplete = k.Platzhalter.Count(p => p.Typ != "STRE" && isNotComplete(p));

                    return notComplete > 0 && notComplete !=
                        k.Platzhalter.Count(p => p.Typ != "STRE");
                }));

                // Flat list of every placeholder of every competence; null when there are no
                // competence groups.
                var kompePlatzhalters = Model.Kompetenzgruppen?.SelectMany(grp => grp.Kompetenzen)
                    .SelectMany(kom => kom.Platzhalter);

                if (beurteilungsartId == CyronoConstants.BEURTEILUNGSART_NOTEN || beurteilungsartId == CyronoConstants.BEURTEILUNGSART_PUNKTE)
                {
                    // For grade or point assessment types this is true only when there are exactly
                    // two placeholders and the predicate marks both as incomplete.
                    IsKompetenzenComplete = kompePlatzhalters != null
                        && kompePlatzhalters.Count() == 2
                        && kompePlatzhalters.All(p => isNotComplete(p));
                }
                else
                {
                    IsKompetenzenComplete = false;
                }

                // For grade or point assessment types the grade must be a positive ID not in
                // KEINE_NOTEN, so a missing grade (-1) fails; other assessment types pass this
                // check.
                var isZeugnisComplete = beurteilungsartId == CyronoConstants.BEURTEILUNGSART_NOTEN || beurteilungsartId == CyronoConstants.BEURTEILUNGSART_PUNKTE
                    ? this.SchulnoteID > 0 && !CyronoConstants.KEINE_NOTEN.Contains(SchulnoteID)
                    : true;


                // A null hasIncompleteKompetenz is not equal to false, so with no competence
                // groups the result rests on IsKompetenzenComplete, which is then false, and the
                // whole check returns false.
                return istSchuelerNichtExtern && isZeugnisComplete && (hasIncompleteKompetenz == false || IsKompetenzenComplete);
            }
        }

        /// <summary>
        /// Runs the check again.
        /// </summary>
        public void RecalcVollstaendigkeit()
        {
            // The property has no backing field, so raising the change makes bindings evaluate it
            // again against the current data.
            OnPropertyChanged("IsKompetenzenVollstaendigErfasst");
        }
    }
}
