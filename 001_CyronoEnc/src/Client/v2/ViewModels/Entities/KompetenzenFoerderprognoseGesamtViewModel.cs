/*
 * Holds one student's competence and support forecast rows, one child view model per row, and
 * tracks whether all of them are graded. Only the first row is kept as Model and guarded by a
 * memento, and ApplyChanges and CancelChanges work on that row alone. The completeness flag is set
 * only by CalculateKompetenzenFoerderprognoseVollstaendigErfasst, which ApplyChanges calls after
 * committing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class KompetenzenFoerderprognoseGesamtViewModel : EncViewModelBase
    {
        private Memento<LeistungsdatenKompetenzenFoerderprognoseType> _memento;

        public List<KompetenzFoerderprognoseViewModel> kompetenzFoerderprognoseViewModels { get; private set; }

        public LeistungsdatenKompetenzenFoerderprognoseType Model { get; }

        public SchuelerViewModel SchuelerViewModel { get; }

        public KompetenzenFoerderprognoseGesamtViewModel(IEnumerable<LeistungsdatenKompetenzenFoerderprognoseType> kompetenzenFoerderprognose, SchuelerViewModel schueler)
        {
            this.SchuelerViewModel = schueler;
            // Apply and Cancel keep and restore the first row; a student without rows has none.
            Model = kompetenzenFoerderprognose.FirstOrDefault();
            _memento = Model == null ? null : new Memento<LeistungsdatenKompetenzenFoerderprognoseType>(Model);

            // Every row, the first included, gets its own child view model.
            kompetenzFoerderprognoseViewModels = new List<KompetenzFoerderprognoseViewModel>(kompetenzenFoerderprognose.Select(x => new KompetenzFoerderprognoseViewModel(x)));
        }

        /// <summary>
        /// True when at least one row exists.
        /// </summary>
        public bool HatKompetenzenFoerderprognose => kompetenzFoerderprognoseViewModels.Count() > 0;
        
        private bool _IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst;
        public bool IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst
        {
            get { return _IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst; }
            set
            {
                // Change notification fires only on an actual change.
                if (_IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst != value)
                {
                    _IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst = value;
                    OnPropertyChanged(nameof(IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst));
                }
            }
        }

        public void CalculateKompetenzenFoerderprognoseVollstaendigErfasst()
        {
            // Recalculates only when the student's configuration explicitly enables the forecast;
            // when it is unset or false, the flag keeps its previous value.
            if (SchuelerViewModel.Configuration.KompetenzenFoerderprognose.HasValue)
            {
                if (SchuelerViewModel.Configuration.KompetenzenFoerderprognose.Value)
                {
                    // Complete when every row has a grade ID above 0, e.g. 3 rows with 2 graded
                    // gives false; no rows gives 0 == 0, so true.
                    IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst = (kompetenzFoerderprognoseViewModels.Count() == kompetenzFoerderprognoseViewModels.Where(x => x.SchulnotenID > 0).Count());
                }
            }
        }

        public override void ApplyChanges()
        {
            _memento.Apply(Model);

            SetIsModified(nameof(ApplyChanges));
            base.ApplyChanges();

            // Recomputed after the base apply so the flag reflects the committed state.
            CalculateKompetenzenFoerderprognoseVollstaendigErfasst();
        }

        public override void CancelChanges()
        {
            _memento.Restore(Model);

            base.CancelChanges();
        }
    }
}
