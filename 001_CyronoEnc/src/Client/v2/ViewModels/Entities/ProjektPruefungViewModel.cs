/*
 * Exposes one project exam entry of a student for editing. The three properties write straight
 * through to the ProjektPruefungType, and each marks the view model modified only when the new
 * value differs.
 */
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class ProjektPruefungViewModel : EncViewModelBase
    {
        public ProjektPruefungViewModel(ProjektPruefungType projektPruefung, SchuelerViewModel schueler)
        {
            Model = projektPruefung;
            // The student view model is stored as given and is not read or changed here.
            SchuelerViewModel = schueler;
        }

        public ProjektPruefungType Model { get; }

        public SchuelerViewModel SchuelerViewModel { get; }

        public int PruefungReihenfolge
        {
            get
            {
                return Model.PruefungReihenfolge;
            }

            set
            {
                // Comparing first means writing back the current value does not flag the entry as
                // modified.
                if (PruefungReihenfolge != value)
                {
                    Model.PruefungReihenfolge = value;
                    SetIsModified(nameof(PruefungReihenfolge));
                }
            }
        }

        public string Pruefungsthema
        {
            get
            {
                return Model.PruefungThema;
            }

            set
            {
                // This is ordinary string equality, so changing null to an empty string counts as
                // a modification.
                if (Pruefungsthema != value)
                {
                    Model.PruefungThema = value;
                    SetIsModified(nameof(Pruefungsthema));
                }
            }
        }

        public decimal? PruefungNote
        {
            get
            {
                return Model.PruefungNote;
            }

            set
            {
                // Decimal equality compares numeric value, so replacing 2.0 with 2.00 is treated
                // as no change.
                if (PruefungNote != value)
                {
                    Model.PruefungNote = value;
                    // The Specified flag tracks the note: setting 2.5 stores true, and setting
                    // null stores false.
                    Model.PruefungNoteSpecified = value != null;
                    SetIsModified(nameof(PruefungNote));
                }
            }
        }
    }
}
