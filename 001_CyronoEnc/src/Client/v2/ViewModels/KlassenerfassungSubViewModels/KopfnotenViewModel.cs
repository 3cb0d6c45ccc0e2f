/*
 * Lists the students of the selected class whose configuration shows head grades, and opens one
 * edit dialog at a time for them. OnKlasseChanged, run by the base Klasse setter, rebuilds that
 * list and recalculates each listed student's completeness. The tab's visibility uses the same
 * configuration condition. Setting CurrentEditViewModel broadcasts whether a dialog is open, and
 * the dialog's Close callback resets it to null.
 */
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Dialogs;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Wpf.Framework.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class KopfnotenViewModel : KlassenerfassungSubViewModelBase
    {
        #region Fields

        /// <summary>
        /// Holds the single open edit dialog; EditKopfnote replaces it, and its Close callback
        /// clears it.
        /// </summary>
        private KopfnotenEditDialogViewModel _currentEditViewModel;

        #endregion

        #region Constructor

        public KopfnotenViewModel()
        {
            RegisterMessengerHandlers();
            // The command receives the bound student and opens the head-grade dialog for it.
            EditCommand = new DelegateCommand<SchuelerViewModel>(EditKopfnote);
        }

        #endregion

        #region Methods

        protected override void OnKlasseChanged()
        {
            base.OnKlasseChanged();
            // With no class the list is empty rather than null, so the loop below runs without a
            // check.
            SchuelerMitKopfnoten = Klasse?.SchuelerList.Where(a => a.Configuration.AnzeigeKopfnoten).ToList() ?? new List<SchuelerViewModel>();
            foreach (var schueler in SchuelerMitKopfnoten)
            {
                // Completeness is recomputed for every listed student on each class change.
                schueler.KopfnotenGesamtnoten.CalculateKopfnotenVollstaendigErfasst();
            }
        }

        protected override bool SubViewModelIsVisible()
        {
            if (Klasse != null)
            {
                // Uses the same filter as SchuelerMitKopfnoten, so the tab is visible exactly when
                // that list would be non-empty.
                return Klasse.SchuelerList.Any(a => a.Configuration.AnzeigeKopfnoten);
            }

            return false;
        }

        private void EditKopfnote(SchuelerViewModel schueler)
        {
            // Deactivates a still-open dialog before replacing it, so at most one is active.
            CurrentEditViewModel?.Deactivate();
            CurrentEditViewModel = new KopfnotenEditDialogViewModel(schueler);
            // Closing goes through the setter, which sends the closed-dialog message.
            CurrentEditViewModel.Close = () => CurrentEditViewModel = null;
            CurrentEditViewModel.Activate();
        }

        #endregion

        #region Properties
        public DelegateCommand<SchuelerViewModel> EditCommand { get; }

        public override string Title => "Arbeits- und Sozialverhalten";

        /// <summary>
        /// Gets or sets the current edit view model.
        /// </summary>
        /// <value>The current edit view model.</value>
        public KopfnotenEditDialogViewModel CurrentEditViewModel
        {
            get => _currentEditViewModel;
            set
            {
                _currentEditViewModel = value;
                // Sent on every assignment, so null reports the dialog as closed.
                Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = value != null });
                OnPropertyChanged(nameof(CurrentEditViewModel));
            }
        }
        [DependsOnProperty(nameof(KlassenerfassungSubViewModelBase.Klasse))]
        public IList<SchuelerViewModel> SchuelerMitKopfnoten { get; private set; }
        #endregion
    }
}
