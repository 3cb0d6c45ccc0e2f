/*
 * Edits the competence grades of one student's course grade inside a dialog. The constructor takes
 * the grade row and turns its competence groups into one flat list for a grid. Apply commits the
 * overall grade, then each competence, then closes the dialog and recalculates completeness.
 * Cancel reverts the same objects and closes. Several visibility flags derived from the student's
 * assessment type decide which columns and fields the view shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Business.Model;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public sealed class KompetenzenViewModel : EncViewModelBase
    {
        /// <summary>
        /// One entry per competence across all groups, in group order.
        /// </summary>
        public List<KompetenzViewModel> FlattenedList { get; private set; } = new List<KompetenzViewModel>();
        public KursNoteViewModel KursNote { get; }

        private bool _isOpen;

        public bool IsOpen
        {
            get { return _isOpen; }
            private set
            {
                _isOpen = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The overall grade is shown for subjects without competences, and for subjects with
        /// competences only when the assessment type is grades or points.
        /// </summary>
        public bool IsVisibleGesamtnote  => !FachHatKompetenzen ||
                                            KursNote.SchuelerModel.BeurteilungsartID == CyronoConstants.BEURTEILUNGSART_NOTEN ||
                                            KursNote.SchuelerModel.BeurteilungsartID == CyronoConstants.BEURTEILUNGSART_PUNKTE;

        /// <summary>
        /// This flag and the indicator flag are exact opposites, so exactly one of the two columns
        /// is shown.
        /// </summary>
        public bool IsVisibleNotenspalte => KursNote.SchuelerModel.BeurteilungsartID != CyronoConstants.BEURTEILUNGSART_INDIKATOREN;

        public bool IsVisibleIndikatorspalte => KursNote.SchuelerModel.BeurteilungsartID == CyronoConstants.BEURTEILUNGSART_INDIKATOREN;

        /// <summary>
        /// False when the group array is null or empty.
        /// </summary>
        public bool FachHatKompetenzen => KursNote.Model.Kompetenzgruppen?.Any() == true;

        /// <summary>
        /// Queried from the catalog service on every read and filtered by the student's assessment
        /// type.
        /// </summary>
        public IList<SchulnotenType> Schulnoten =>
            EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByBeurteilungsart(KursNote.SchuelerModel
                    .BeurteilungsartID)
                .ToList();

        public ICommand ApplyCommand { get; }
        public ICommand CancelCommand { get; }

        public KompetenzenViewModel()
        {
            RegisterMessengerHandlers();
            // Written to the field, not the property, so construction raises no change
            // notification.
            _isOpen = true;

            ApplyCommand = new Telerik.Windows.Controls.DelegateCommand(Apply);
            CancelCommand = new Telerik.Windows.Controls.DelegateCommand(Cancel);
        }

        public KompetenzenViewModel(KursNoteViewModel kursNote) : this()
        {
            KursNote = kursNote;

            // Without competence groups, FlattenedList stays empty.
            if (FachHatKompetenzen)
            {
                FlattenKompetenzenForGrid(KursNote.Model.Kompetenzgruppen);
            }
        }

        protected override void OnActivating()
        {
            //In case the overall grade is set in the dialog
            KursNote.ApplyChanges();
            base.OnActivating();
        }


        private void Apply(object obj)
        {
            KursNote.ApplyChanges();

            // The blank free-text check runs before ApplyChanges, so a status cleared here is the
            // one that gets committed.
            foreach (var kom in FlattenedList)
            {
                CheckFreitextLeer(kom);
                kom.ApplyChanges();
            }

            IsOpen = false;

            //Recalculate completeness for the overall grade after the competence states are set.           
            KursNote.RecalcVollstaendigkeit();
        }

        private void Cancel(object obj)
        {
            KursNote.CancelChanges();

            foreach (var kom in FlattenedList)
            {
                kom.CancelChanges();
            }

            IsOpen = false;
        }

        /// <summary>
        /// When both fields are empty, it is an ungraded free text.
        /// Even when a default status was set, it is to be ignored and the status set to null.
        /// </summary>
        /// <param name="kompetenz"></param>
        private void CheckFreitextLeer(KompetenzViewModel kompetenz)
        {
            //Detects free-text fields that occur between the competences
            if (kompetenz.KompetenzBezeichnung.StartsWith("{") && kompetenz.KompetenzBezeichnung.EndsWith("}") &&
                kompetenz.Platzhalter.Count == 2)
            {
                // Any blank string placeholder counts, even if the other one is filled.
                if (kompetenz.Platzhalter.Any(p => p.IsString && string.IsNullOrWhiteSpace(p.ValueString)))
                {
                    kompetenz.SchulnoteId = null;
                }
            }
        }

        private void FlattenKompetenzenForGrid(KompetenzgruppeType[] kompetenzgruppen)
        {
            // Captured by the lambda and incremented as ToList enumerates, so numbering runs
            // across all groups without restarting. For groups holding 2 and 3 competences,
            // KompetenzNr is 0 to 4 and KompetenzgruppeNr is 0,0,1,1,1.
            int kompetenzNr = 0;
            FlattenedList = kompetenzgruppen
                .Select((data, nr) => new { data, nr })
                .SelectMany(gruppe => gruppe.data.Kompetenzen, (gruppe, data) =>
                {
                    KompetenzViewModel kom = new KompetenzViewModel(data) { KompetenzgruppeNr = gruppe.nr };
                    kom.KompetenzNr = kompetenzNr++;
                    kom.KompetenzgruppeBezeichnung = gruppe.data.Bezeichnung;
                    kom.KompetenzBezeichnung = data.Bezeichnung;
                    return kom;
                }).ToList();
        }

        private static void RenumberGroups<T>(IList<T> items, System.Func<T, long> keySelector,
            System.Action<T, long> newKeySetter)
        {
            var gruppenNr = 1;
            foreach (var gruppe in items.GroupBy(keySelector))
            {
                foreach (var item in gruppe)
                {
                    newKeySetter(item, gruppenNr);
                }

                gruppenNr++;
            }
        }
    }
}
