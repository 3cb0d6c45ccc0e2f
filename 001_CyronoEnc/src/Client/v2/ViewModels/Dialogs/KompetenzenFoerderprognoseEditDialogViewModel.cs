using System;
using System.Collections.Generic;
using System.Windows.Input;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.Dialogs
{
    /// <summary>
    /// Edits the competence forecast of one student: a grade per row (set through
    /// GridViewIndikatorbeurteilungColumn) and the remark. The rows write straight to their models
    /// and the remark to Schueler.FoerderprognoseBemerkung; Apply keeps both, Cancel restores both.
    /// Both then call Close, which the opening tab sets.
    /// </summary>
    public class KompetenzenFoerderprognoseEditDialogViewModel : EncViewModelBase
    {
        #region Fields
        private readonly string _foerderprognoseBemerkung;

        /// <summary>
        /// Set by the opener; it closes the dialog.
        /// </summary>
        public Action Close;
        #endregion

        #region Ctor
        public KompetenzenFoerderprognoseEditDialogViewModel(SchuelerViewModel schueler)
        {
            Schueler = schueler;
            KompetenzenFoerderprognose = schueler.KompetenzenFoerderprognoseGesamt;
            _foerderprognoseBemerkung = schueler.FoerderprognoseBemerkung;
            ApplyCommand = new DelegateCommand(Apply);
            CancelCommand = new DelegateCommand(Cancel);
        }
        #endregion

        #region Methods
        private void Apply()
        {
            foreach (var kompetenz in Kompetenzen)
            {
                kompetenz.ApplyChanges();
            }

            KompetenzenFoerderprognose.ApplyChanges();
            Schueler.SetFoerderprognoseBemerkungRow(Schueler.FoerderprognoseBemerkung);
            Close?.Invoke();
        }

        private void Cancel()
        {
            foreach (var kompetenz in Kompetenzen)
            {
                kompetenz.CancelChanges();
            }

            KompetenzenFoerderprognose.CancelChanges();
            Schueler.FoerderprognoseBemerkung = _foerderprognoseBemerkung;
            Close?.Invoke();
        }
        #endregion

        #region Properties
        public SchuelerViewModel Schueler { get; }

        public KompetenzenFoerderprognoseGesamtViewModel KompetenzenFoerderprognose { get; }

        public IList<KompetenzFoerderprognoseViewModel> Kompetenzen => KompetenzenFoerderprognose.kompetenzFoerderprognoseViewModels;

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }
        #endregion
    }
}
