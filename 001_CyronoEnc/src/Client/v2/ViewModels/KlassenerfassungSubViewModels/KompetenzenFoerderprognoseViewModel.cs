/*
 * Lists the students of the selected class whose configuration enables competence support
 * forecasts and who have one, and opens one edit dialog at a time for them. When the base Klasse
 * setter assigns a new class, OnKlasseChanged rebuilds the list and refreshes each listed
 * student's completeness flag. The setter then raises the Klasse change and recomputes visibility
 * from the class-level flag. Setting CurrentEditViewModel broadcasts whether a dialog is open, and
 * the dialog's Close callback sets it back to null.
 */
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Dialogs;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Wpf.Framework.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class KompetenzenFoerderprognoseViewModel : KlassenerfassungSubViewModelBase
    {
        public DelegateCommand<SchuelerViewModel> EditCommand { get; }

        public override string Title => "Kompetenzen Förderprognose";

        protected override bool SubViewModelIsVisible()
        {
            // Visibility comes from the class-level flag alone, not from the list below, so the
            // tab can be visible while the list is empty; a null class yields false.
            return Klasse?.KompetenzenFoerderprognoseErfassung == true;
        }

        [DependsOnProperty(nameof(KlassenerfassungSubViewModelBase.Klasse))]
        public IList<SchuelerViewModel> SchuelerMitKompetenzenFoerderprognose { get; private set; }

        private KompetenzenFoerderprognoseEditDialogViewModel _currentEditViewModel;

        public KompetenzenFoerderprognoseEditDialogViewModel CurrentEditViewModel
        {
            get => _currentEditViewModel;
            set
            {
                _currentEditViewModel = value;
                // Sent on every assignment, so null reports the dialog as closed and any other
                // value as open.
                Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = value != null });
                OnPropertyChanged(nameof(CurrentEditViewModel));
            }
        }

        protected override void OnKlasseChanged()
        {
            base.OnKlasseChanged();
            // A null configuration value counts as off; with no class the list becomes empty
            // rather than null, so the loop below runs without a check.
            SchuelerMitKompetenzenFoerderprognose = Klasse?.SchuelerList.Where(a =>
            {
                if (a.Configuration.KompetenzenFoerderprognose.HasValue)
                {
                    if (a.Configuration.KompetenzenFoerderprognose.Value)
                    {
                        return a.KompetenzenFoerderprognoseGesamt.HatKompetenzenFoerderprognose;
                    }
                }

                return false;
            }).ToList() ?? new List<SchuelerViewModel>();

            // Completeness is recalculated only for the listed students, once per class change.
            foreach (var schueler in SchuelerMitKompetenzenFoerderprognose)
            {
                schueler.KompetenzenFoerderprognoseGesamt.CalculateKompetenzenFoerderprognoseVollstaendigErfasst();
            }
        }

        private void EditKompetenzFoerderprognose(SchuelerViewModel schueler)
        {
            // A dialog that is still open is deactivated before being replaced, so at most one is
            // active.
            CurrentEditViewModel?.Deactivate();
            CurrentEditViewModel = new KompetenzenFoerderprognoseEditDialogViewModel(schueler);
            // The callback goes through the property setter, which also sends the closed-dialog
            // message.
            CurrentEditViewModel.Close = () => CurrentEditViewModel = null;
            CurrentEditViewModel.Activate();
        }

        public KompetenzenFoerderprognoseViewModel()
        {
            RegisterMessengerHandlers();
            // The command receives the bound student and opens the edit dialog for it.
            EditCommand = new DelegateCommand<SchuelerViewModel>(EditKompetenzFoerderprognose);
        }
    }
}
