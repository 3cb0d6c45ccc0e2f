/*
 * Groups all course grades a student has in one subject, shows them as a combined grade text and
 * tooltip, and writes changed course grades back through the course data service. Each course
 * added through AddKursNote is watched for changes, so an edit in any course refreshes both texts
 * and marks the subject modified. ApplyChanges and CancelChanges then pass on only to courses
 * flagged modified. IstVollstaendigErfasst checks each course's grade against the grading-lock
 * catalog for the student's level and semester.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// Represents a subject with one or more grades (courses) for a student.
    /// </summary>
    public class FachViewModel : EncViewModelBase
    {
        /// <summary>
        /// Kept in insertion order; only KursNoten and NotenTooltip sort by course name.
        /// </summary>
        private readonly List<KursNoteViewModel> _kursNoten = new List<KursNoteViewModel>();

        public FachViewModel(string fachBezeichnung, int kursId, SchuelerViewModel schueler)
        {
            this.SchuelerViewModel = schueler;
            KursId = kursId;
            FachBezeichnung = fachBezeichnung;
        }

        #region Public Properties

        public string FachBezeichnung { get; }
        public int KursId { get; }

        public SchuelerViewModel SchuelerViewModel { get; }

        public IEnumerable<KursNoteViewModel> KursNoten => _kursNoten.OrderBy(a => a.Model.KursBezeichnung);

        public string NotenDisplayText
        {
            // Joins only non-empty grades in insertion order, e.g. courses graded "2" and "3" plus
            // one ungraded give "2/3"; with no grade at all the result is empty.
            get => _kursNoten.Any(a => !string.IsNullOrEmpty(a.Schulnote)) ?
                                    string.Join("/", _kursNoten.Where(a => !string.IsNullOrEmpty(a.Schulnote)).Select(a => a.Schulnote)) :
                                    string.Empty;
        }

        public string NotenTooltip
        {
            // Lists every course sorted by name, one per line; an ungraded course still appears,
            // with nothing after its colon.
            get => string.Join(Environment.NewLine, KursNoten.Select(a => $"{a.Model.KursBezeichnung}: {a.Schulnote}"));
        }

        #endregion

        public void AddKursNote(KursDatenType kursData)
        {
            var kursNoteVm = new KursNoteViewModel(kursData);
            // The handler stays attached for the item's lifetime, which is how later edits in a
            // course reach this subject.
            kursNoteVm.OnModified += OnKursNotenItemModified;

            _kursNoten.Add(kursNoteVm);
        }

        private void OnKursNotenItemModified(object sender, EventArgs e)
        {
            // Both display texts are derived from the course grades, so bindings must be told to
            // re-read them whenever any course changes.
            OnPropertyChanged("NotenDisplayText");
            OnPropertyChanged("NotenTooltip");

            SetIsModified(nameof(OnKursNotenItemModified));
        }

        #region Public Methods

        public override void ApplyChanges()
        {
            var geaenderteKursdaten =_kursNoten.Where(k => k.IsModified);

            foreach (var kursNote in geaenderteKursdaten)
            {
                // The course is saved to the service before its own changes are committed, so a
                // throwing save leaves it uncommitted.
                EncDataAccess.Instance.CurrentUserDataService.KursDatenService.UpdateItem(kursNote.Model);
                kursNote.ApplyChanges();
            }
            
            base.ApplyChanges();
        }

        public override void CancelChanges()
        {
            var geaenderteKursdaten = _kursNoten.Where(k => k.IsModified);
            foreach (var kursNote in geaenderteKursdaten)
            {
                kursNote.CancelChanges();
            }

            base.CancelChanges();
        }

        #endregion

        #region Other Public / internal methods

        public bool IstVollstaendigErfasst()
        {
            foreach (var kursDaten in _kursNoten)
            {
                // Looks up lock entries for the student's level and semester combined with this
                // course's course type.
                var gesperrtForStufeKursArt = EncDataAccess.Instance.KatalogService.StufeSemesterKursArtBenotungGesperrtService.GetItems(
                    SchuelerViewModel.Model.StufeSemesterID, kursDaten.Model.KursArtID);

                // A course counts as missing only when the lookup returns an empty result and no
                // grade ID of 1 or more is set; a null result is treated like a lock and skipped.
                // With no courses at all the method returns true.
                if (gesperrtForStufeKursArt?.Any() == false &&
                    kursDaten.SchulnoteID < 1)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
