/*
 * Wraps a Klasse model as a view model whose SchuelerList holds one SchuelerViewModel per pupil
 * returned by the pupil service for the class, ordered by display text. The constructors all chain
 * into the three-argument one, which sets Model before loading because the load reads
 * Model.KlasseId. Each pupil view model's PropertyChanged is routed back here so the class
 * re-raises its own notifications. The completeness flag, the subject list and the capture flags
 * are computed from the current list on every read.
 */
#region Using Directives

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Business.Model;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Wpf.Framework.ViewModel;

#endregion

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class KlasseViewModel : EncViewModelBase
    {
        public KlasseViewModel(Klasse klasse) : this(klasse, false)
        {

        }

        /// <summary>
        /// Course-type filter is passed on to each pupil, with grade-entry filtering off.
        /// </summary>
        public KlasseViewModel(Klasse klasse, int kursArtId)
            : this(klasse, kursArtId, false)
        {
        }

        /// <summary>
        /// Grade-entry mode without a course type, so each pupil is initialised with null.
        /// </summary>
        public KlasseViewModel(Klasse klasse, bool notenErfassung)
           : this(klasse, null, notenErfassung)
        {

        }
        public ObservableCollection<SchuelerViewModel> SchuelerList { get; } = new ObservableCollection<SchuelerViewModel>();

        
        public KlasseViewModel(Klasse klasse, int? kursArtId, bool notenErfassung)
        {
            Model = klasse;
            InitFromDataSet(kursArtId, notenErfassung);
        }

        private void OnSchuelerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A pupil's completeness change is re-raised as the class-level completeness property.
            if (e.PropertyName == nameof(IstVollstaendigErfasst))
            {
                OnPropertyChanged(nameof(IstVollstaendigErfasst));
            }

            // Any pupil change at all, including completeness, is also reported as a SchuelerList
            // change.
            OnPropertyChanged(nameof(SchuelerList));
        }

        public void InitFromDataSet(int? kursArt, bool getDataForNotenErfassung)
        {
            SchuelerList.Clear();

            foreach (var item in EncDataAccess.Instance.SchuelerService
                .GetSchuelerByKlassId(Model.KlasseId).OrderBy(a => a.DisplayText))
            {
                // In grade-entry mode only pupils whose NotenerfassungKursweise is explicitly
                // false are kept; null and true are both skipped.
                if (getDataForNotenErfassung)
                {
                    if (!item.NotenerfassungKursweise.HasValue)
                    {
                        continue;
                    }
                    if (item.NotenerfassungKursweise.Value)
                    {
                        continue;
                    }
                }

                var svm = new SchuelerViewModel(item);
                svm.PropertyChanged += OnSchuelerPropertyChanged;
                svm.HatLrsNotenschutz = item.HatLrsNotenschutz;
                svm.Initial(kursArt);
                SchuelerList.Add(svm);

            }

            OnPropertyChanged(nameof(SchuelerList));
        }


        public Klasse Model { get; }
        /// <summary>
        /// An empty SchuelerList yields true, since All holds vacuously.
        /// </summary>
        public bool IstVollstaendigErfasst => SchuelerList.All(schueler => schueler.IstVollstaendigErfasst);

        [DependsOnProperty(nameof(SchuelerList))]
        public IEnumerable<string> Faecher
        {
            get
            {
                // Subject names are merged across all pupils, so a subject graded for three pupils
                // appears once.
                return SchuelerList.SelectMany(a => a.FachNoten).Select(a => a.FachBezeichnung).Distinct();
            }
        }

        [DependsOnProperty(nameof(SchuelerList))]
        public bool IstVoraussAbschlussRelevant => SchuelerList.Any(a => a.Configuration != null &&
            a.Configuration.VoraussichtlicherAbschlusserfassung != null &&
            (bool)a.Configuration.VoraussichtlicherAbschlusserfassung);

        [DependsOnProperty(nameof(SchuelerList))]
        public bool Versetzungserfassung => SchuelerList.Any(a => a.Configuration != null &&
            a.Configuration.Versetzungserfassung != null && (bool)a.Configuration.Versetzungserfassung);

        [DependsOnProperty(nameof(SchuelerList))]
        public bool KompetenzenFoerderprognoseErfassung => SchuelerList.Any(a => a.Configuration != null &&
            a.Configuration.KompetenzenFoerderprognose != null && (bool)a.Configuration.KompetenzenFoerderprognose);

        [DependsOnProperty(nameof(SchuelerList))]
        public bool Bemerkungserfassung => SchuelerList.Any(a => a.Configuration != null &&
            a.Configuration.Bemerkungserfassung != null && (bool)a.Configuration.Bemerkungserfassung);

        [DependsOnProperty(nameof(SchuelerList))]
        public bool Verbalebeurteilugerfassung => SchuelerList.Any(a => a.Configuration != null &&
            a.Configuration.VerbaleBeurteilungerfassung != null && (bool)a.Configuration.VerbaleBeurteilungerfassung);

    }
}
