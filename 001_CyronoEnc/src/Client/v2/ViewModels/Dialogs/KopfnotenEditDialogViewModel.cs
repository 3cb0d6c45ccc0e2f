using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.Dialogs
{
    /// <summary>
    /// Edits the conduct grades of one student. The fields bind to Kopfnoten, which writes
    /// straight to the model; Apply keeps the edits and Cancel restores them. Both then call
    /// Close, which the opening tab sets.
    /// </summary>
    public class KopfnotenEditDialogViewModel : EncViewModelBase
    {
        #region Fields
        /// <summary>
        /// Set by the opener; it closes the dialog.
        /// </summary>
        public Action Close;
        #endregion

        #region Ctor
        public KopfnotenEditDialogViewModel(SchuelerViewModel schueler)
        {
            Schueler = schueler;
            Kopfnoten = schueler.KopfnotenGesamtnoten;
            // The configuration names the grade type of the conduct grades.
            Schulnoten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType(schueler.Configuration.NotentypIDKopfnoten).ToList();
            ApplyCommand = new DelegateCommand(Apply);
            CancelCommand = new DelegateCommand(Cancel);
        }
        #endregion

        #region Methods
        private void Apply()
        {
            Kopfnoten.ApplyChanges();
            Close?.Invoke();
        }

        private void Cancel()
        {
            Kopfnoten.CancelChanges();
            Close?.Invoke();
        }
        #endregion

        #region Properties
        public SchuelerViewModel Schueler { get; }

        public KopfnotenGesamtnotenViewModel Kopfnoten { get; }

        public IList<SchulnotenType> Schulnoten { get; }

        /// <summary>
        /// NotendefinitionID 5 and 8 grade the competences, 7 takes the two written additions;
        /// the same split as KopfnotenGesamtnotenViewModel.CalculateKopfnotenVollstaendigErfasst.
        /// </summary>
        public bool ShowKompetenzen => Schueler.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_INDIKATOREN || Schueler.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_INDIKATOREN_ERWEITERT;

        public bool ShowSchriftlErgaenzungen => Schueler.Configuration.NotendefinitionID == CyronoConstants.NOTEN_DEFINITION_VERBAL;

        /// <summary>
        /// Competences 6 and 7 are shown only when they are named.
        /// </summary>
        public bool ShowKompetenz6 => ShowKompetenzen && !string.IsNullOrEmpty(Kopfnoten.Model.Kompetenz6Bezeichnung);

        public bool ShowKompetenz7 => ShowKompetenzen && !string.IsNullOrEmpty(Kopfnoten.Model.Kompetenz7Bezeichnung);

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }
        #endregion
    }
}
