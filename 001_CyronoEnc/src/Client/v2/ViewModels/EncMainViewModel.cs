/*
 * Decides at construction which grade-entry modes the logged-in user may see, and opens the first
 * one. The constructor checks the user's courses for course-wise students and the teacher's
 * students for a class-wise configuration, stopping each scan at the first match. If central final
 * exams exist, both flags are cleared and only that mode is offered. Setting ErfassungMode builds
 * a fresh child view model and assigns it to ActiveViewModel, which deactivates the previous child
 * before it activates the new one and raises change notification.
 */
using Cyrono.Wpf.Framework.ViewModel;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public class EncMainViewModel : EncViewModelBase
    {
        private ErfassungModeEnum _erfassungMode;
        private bool _showKlassenerfassung;
        private bool _showKurserfassung;
        private EncViewModelBase _activeViewModel;

        public EncMainViewModel()
        {
            // All three flags start false, so with no courses, no qualifying students and no
            // central exams the mode is never set and ActiveViewModel stays null.
            bool kurseHasKursweiseSchueler = false;
            bool klassenHasKlassenweiseSchueler = false;
            bool showZentraleAbschlussarbeiten = false;

            // Courses are fetched by login name and sorted by designation. The order only decides
            // which course is checked first, since the loop stops at the first course with
            // course-wise students.
            var kurseResult =
                EncDataAccess.Instance.CurrentUserDataService.KurseService.GetKurseByFachLehrerKuerzel(UserName).OrderBy(a=>a.Kursbezeichnung);
            foreach (var kurs in kurseResult)
            {
                if (EncDataAccess.Instance.KursNotenerfassungService.HasKursKursweiseSchueler(kurs.KursId))
                {
                    kurseHasKursweiseSchueler = true;
                    break;
                }
            }

            var schuelerResult = EncDataAccess.Instance.SchuelerService.GetSchuelerByLehrerKuerzel(UserName);
            foreach (var schueler in schuelerResult)
            {
                var config = EncDataAccess.Instance.EncConfigurationService.GetConfig(schueler.StufeSemesterID);
                // A student qualifies when a configuration exists for the student's
                // StufeSemesterID and either entry is not course-wise, any of the listed options
                // is enabled, or IstBerufsschueler is set. The nullable options count only when
                // they are true, so null counts as off. A missing config skips that student.
                if (config != null && (!config.NotenerfassungKursweise || (
                                           config.AnzeigeFehlzeitenKlassenweise
                                           || config.AnzeigeKopfnoten
                                           || config.Bemerkungserfassung == true
                                           || config.Versetzungserfassung == true
                                           || config.VerbaleBeurteilungerfassung == true
                                           || config.KompetenzenFoerderprognose == true
                                           || schueler.IstBerufsschueler)))
                {
                    klassenHasKlassenweiseSchueler = true;
                    break;
                }
            }

            var zentraleAbschlussarbeitenService =
                EncDataAccess.Instance.KatalogService.ZentraleAbschlussarbeitService;
            // Central final exams override the other results. Both flags are reset, so only this
            // mode is shown even if courses or classes qualified.
            if (zentraleAbschlussarbeitenService.HatZentraleAbschlussarbeiten())
            {
                showZentraleAbschlussarbeiten = true;
                kurseHasKursweiseSchueler = false;
                klassenHasKlassenweiseSchueler = false;
            }

            ShowKlassenErfassung = klassenHasKlassenweiseSchueler;
            ShowKursErfassung = kurseHasKursweiseSchueler;
            ShowZentraleAbschlussarbeiten = showZentraleAbschlussarbeiten;

            // Priority is Kursweise, then Klassenweise, then ZentraleAbschlussarbeiten. For
            // example, a teacher with both course-wise and class-wise students starts in
            // Kursweise, and both views stay visible.
            if (kurseHasKursweiseSchueler)
            {
                ErfassungMode = ErfassungModeEnum.Kursweise;
            }
            else if (klassenHasKlassenweiseSchueler)
            {
                ErfassungMode = ErfassungModeEnum.Klassenweise;
            }
            else if (showZentraleAbschlussarbeiten)
            {
                ErfassungMode = ErfassungModeEnum.ZentraleAbschlussarbeiten;
            }
        }

        public string UserName => EncDataAccess.Instance.UserLogin;

        /// <summary>
        /// Unlike the two flags below, this one raises no change notification. Here it is set only
        /// in the constructor.
        /// </summary>
        public bool ShowZentraleAbschlussarbeiten { get; private set; }

        public bool ShowKursErfassung
        {
            get => _showKurserfassung;
            private set
            {
                _showKurserfassung = value;
                OnPropertyChanged(nameof(ShowKursErfassung));
            }
        }

        public bool ShowKlassenErfassung
        {
            get => _showKlassenerfassung;
            private set
            {
                _showKlassenerfassung = value;
                OnPropertyChanged(nameof(ShowKlassenErfassung));
            }
        }

        public EncViewModelBase ActiveViewModel
        {
            get => _activeViewModel;
            set
            {
                // The reference check stops the same instance from being reactivated. A null old
                // or new value is allowed, and the matching Deactivate or Activate call is then
                // skipped.
                if (_activeViewModel != value)
                {
                    _activeViewModel?.Deactivate();
                    _activeViewModel = value;
                    _activeViewModel?.Activate();
                    OnPropertyChanged(nameof(ActiveViewModel));
                }
            }
        }

        public ErfassungModeEnum ErfassungMode
        {
            get => _erfassungMode;
            set
            {
                // Every assignment creates a new child view model, even one that repeats the
                // current mode. Re-selecting a mode therefore deactivates and replaces the
                // existing child.
                _erfassungMode = value;
                OnPropertyChanged(nameof(ErfassungMode));
                switch (value)
                {
                    case ErfassungModeEnum.Klassenweise:
                        ActiveViewModel = new KlassenerfassungViewModel();
                        break;
                    case ErfassungModeEnum.Kursweise:
                        ActiveViewModel = new KursNotenerfassungViewModel();
                        break;
                    case ErfassungModeEnum.ZentraleAbschlussarbeiten:
                        ActiveViewModel = new ZentraleAbschlussarbeitenViewModel();
                        break;
                    // Any other enum value changes only the mode and leaves the current child
                    // active.
                    default:
                        break;
                }
                
            }
        }
    }
}
