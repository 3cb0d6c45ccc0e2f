/*
 * Wraps a student's KopfnotenType for editing. Two free-text fields and seven nullable competence
 * grade ids pass straight through to the model. A completeness flag is derived from these values
 * according to the grade definition in the student's configuration. The flag changes only in
 * CalculateKopfnotenVollstaendigErfasst, which ApplyChanges calls last, after the memento and the
 * base class have run. CancelChanges restores through the memento without recalculating, so the
 * flag keeps the value from the last apply.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class KopfnotenGesamtnotenViewModel : Cyrono.Enc.Client.v2.Implementation.EncViewModelBase
    {
        /// <summary>
        /// The snapshot is taken from Model in the constructor. Apply and Restore both work against
        /// this same instance.
        /// </summary>
        private Memento<KopfnotenType> _memento;
        /// <summary>
        /// The flag stays false until CalculateKopfnotenVollstaendigErfasst first sets it.
        /// </summary>
        private bool _IstKopfnotenVollstaendigErfasst;

        public KopfnotenGesamtnotenViewModel(KopfnotenType kopfnote, SchuelerViewModel schueler)
        {
            SchuelerViewModel = schueler;
            Model = kopfnote;
            _memento = new Memento<KopfnotenType>(Model);
           
        }
        public bool IstKopfnotenVollstaendigErfasst
        {
            get { return _IstKopfnotenVollstaendigErfasst; }
            set
            {
                // The guard raises PropertyChanged only on a real change, so recalculating with
                // the same result notifies nobody.
                if (_IstKopfnotenVollstaendigErfasst != value)
                {
                    _IstKopfnotenVollstaendigErfasst = value;
                    OnPropertyChanged(nameof(IstKopfnotenVollstaendigErfasst));
                }
            }
        }
        /// <summary>
        /// For the two indicator definitions, grades 1 to 5 are always required, and grades 6 and 7
        /// are required only when the model gives that competence a name. For example, with ids 1
        /// to 5 set, Kompetenz6Bezeichnung empty, and Kompetenz7Bezeichnung named but its id null,
        /// the result is false. For the verbal definition, both texts must contain non-whitespace,
        /// so a text of only spaces counts as missing. Any other definition leaves the flag
        /// unchanged.
        /// </summary>
        public void CalculateKopfnotenVollstaendigErfasst()
        {
            if (SchuelerViewModel.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_INDIKATOREN || SchuelerViewModel.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_INDIKATOREN_ERWEITERT )
            {
                IstKopfnotenVollstaendigErfasst =
                    KompetenzSchulnoteId1 != null &&
                    KompetenzSchulnoteId2 != null &&
                    KompetenzSchulnoteId3 != null &&
                    KompetenzSchulnoteId4 != null &&
                    KompetenzSchulnoteId5 != null &&
                    (string.IsNullOrEmpty(Model.Kompetenz6Bezeichnung) || KompetenzSchulnoteId6 != null) &&
                    (string.IsNullOrEmpty(Model.Kompetenz7Bezeichnung) || KompetenzSchulnoteId7 != null);
            }
            else if (SchuelerViewModel.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_VERBAL)
            {
                IstKopfnotenVollstaendigErfasst =
                    !string.IsNullOrWhiteSpace(ArbeitsVerhaltenSchriftlErgaenzung) &&
                    !string.IsNullOrWhiteSpace(SozialVerhaltenSchriftlErgaenzung);
            }
        }

        public KopfnotenType Model { get; }
        public SchuelerViewModel SchuelerViewModel { get; }
        /// <summary>
        /// These setters write only to the model. They raise no PropertyChanged, call no
        /// SetIsModified and do not recompute the completeness flag.
        /// </summary>
        public string ArbeitsVerhaltenSchriftlErgaenzung
        {
            get => Model.ArbeitsVerhaltenSchriftlErgaenzung;
            set
            {
                if (Model.ArbeitsVerhaltenSchriftlErgaenzung != value)
                {
                    Model.ArbeitsVerhaltenSchriftlErgaenzung = value;
                }
            }
        }

        public string SozialVerhaltenSchriftlErgaenzung
        {
            get => Model.SozialVerhaltenSchriftlErgaenzung;
            set
            {
                if (Model.SozialVerhaltenSchriftlErgaenzung != value)
                {
                    Model.SozialVerhaltenSchriftlErgaenzung = value;
                }
            }
        }

        /// <summary>
        /// All seven id properties follow the same pass-through pattern. Null means no grade, which
        /// is exactly what the completeness check tests for.
        /// </summary>
        public int? KompetenzSchulnoteId1
        {
            get => Model.NullableKompetenzSchulnoteId1;
            set
            {
                if (Model.NullableKompetenzSchulnoteId1 != value)
                {
                    Model.NullableKompetenzSchulnoteId1 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId2
        {
            get => Model.NullableKompetenzSchulnoteId2;
            set
            {
                if (Model.NullableKompetenzSchulnoteId2 != value)
                {
                    Model.NullableKompetenzSchulnoteId2 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId3
        {
            get => Model.NullableKompetenzSchulnoteId3;
            set
            {
                if (Model.NullableKompetenzSchulnoteId3 != value)
                {
                    Model.NullableKompetenzSchulnoteId3 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId4
        {
            get => Model.NullableKompetenzSchulnoteId4;
            set
            {
                if (Model.NullableKompetenzSchulnoteId4 != value)
                {
                    Model.NullableKompetenzSchulnoteId4 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId5
        {
            get => Model.NullableKompetenzSchulnoteId5;
            set
            {
                if (Model.NullableKompetenzSchulnoteId5 != value)
                {
                    Model.NullableKompetenzSchulnoteId5 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId6
        {
            get => Model.NullableKompetenzSchulnoteId6;
            set
            {
                if (Model.NullableKompetenzSchulnoteId6 != value)
                {
                    Model.NullableKompetenzSchulnoteId6 = value;
                }
            }
        }

        public int? KompetenzSchulnoteId7
        {
            get => Model.NullableKompetenzSchulnoteId7;
            set
            {
                if (Model.NullableKompetenzSchulnoteId7 != value)
                {
                    Model.NullableKompetenzSchulnoteId7 = value;
                }
            }
        }
        /// <summary>
        /// The recalculation comes after base.ApplyChanges, so the flag reflects the model as it
        /// stands once the memento has applied.
        /// </summary>
        public override void ApplyChanges()
        {
            _memento.Apply(Model);
            SetIsModified("ApplyChanges");
            base.ApplyChanges();
            CalculateKopfnotenVollstaendigErfasst();
        }

        public override void CancelChanges()
        {
            _memento.Restore(Model);
            base.CancelChanges();
        }       
    }
}
