/*
 * Drives the forecast and promotion tab of the class entry screen for the students selected in a
 * list. Either of two dialogs can be opened: one assigns forecasts and promotion data to all
 * selected students, the other records the subjects that put a single student's promotion at risk.
 * Setting a dialog property sends a message saying whether a dialog is open, and the dialog's
 * OnModified event sets IsModified, which is what enables Apply. Apply writes the open dialog's
 * values to the students, then both Apply and Cancel detach the handlers and close the dialogs.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Framework.Core.Messaging;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class EignungViewModel : KlassenerfassungSubViewModelBase
    {
        #region Fields
        private bool _showVoraussAbschluss;

        private readonly DelegateCommand _zuweisenCommand;
        private readonly DelegateCommand _versGefFaecherCommand;
        private readonly DelegateCommand _applyCommand;
        private readonly DelegateCommand _cancelCommand;
        /// <summary>
        /// Non-null only while the at-risk subjects dialog is open.
        /// </summary>
        private VersetzunggefaehrderndeFaecherDialogViewModel _versetzunggefaehrderndeFaecherDialogViewModel;
        private readonly ObservableCollection<SchuelerViewModel> _selectedItems = new ObservableCollection<SchuelerViewModel>();
        /// <summary>
        /// Non-null only while the forecast dialog is open; Apply checks it before the other
        /// dialog.
        /// </summary>
        private PrognoseVersetzungDialogViewModel _prognoseVersetzungDialogViewModel;
        #endregion

        #region Ctor
        public EignungViewModel()
        {
            _zuweisenCommand = new DelegateCommand(Zuweisen, CanZuweisen);
            _versGefFaecherCommand = new DelegateCommand(VersGefFaecherErfassen, CanVersGefFaecherErfassen);
            _applyCommand = new DelegateCommand(Apply, CanApply);
            _cancelCommand = new DelegateCommand(Cancel);
            _selectedItems.CollectionChanged += OnSelectedItemsChanged;
        }
        #endregion

        #region Event Handler
        private void OnVersetzunggefaehrderndeFaecherModified(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void OnPrognoseVersetzungModified(object sender, EventArgs e)
        {
            IsModified = true;
        }

        protected override void OnKlasseChanged()
        {
            base.OnKlasseChanged();
            // The expected-qualification part is shown only if at least one student in the class
            // is relevant for it. No class hides it.
            ShowVoraussAbschluss = Klasse?.SchuelerList != null && Klasse.SchuelerList.Any(a => a.IstVoraussichtlichenAbschlussRelevant);
        }
        #endregion
            
        #region Public Properties
        public override string Title { get { return "Prognose/Versetzung"; } }

        public ObservableCollection<SchuelerViewModel> SelectedItems
        {
            get { return _selectedItems; }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public SchuelerViewModel SelectedItem
        {
            // The first selected student; the at-risk subjects dialog and its write-back use this
            // student.
            get { return SelectedItems.FirstOrDefault(); }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public bool IsInMultiEditMode
        {
            // True with two or more students selected, when one dialog edits several students at
            // once.
            get { return SelectedItems.Count > 1; }
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public ICommand ZuweisenCommand { get { return _zuweisenCommand; } }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public ICommand VersGefFaecherCommand { get { return _versGefFaecherCommand; } }

        /// <summary>
        /// Enabled by IsModified, which the dialogs' OnModified handlers set, so Apply stays off
        /// until something has been changed in a dialog.
        /// </summary>
        [DependsOnProperty("IsModified")]
        public ICommand ApplyCommand { get { return _applyCommand; } }

        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
        }

        public VersetzunggefaehrderndeFaecherDialogViewModel VersetzunggefaehrderndeFaecherDialogViewModel
        {
            get { return _versetzunggefaehrderndeFaecherDialogViewModel; }
            set
            {
                _versetzunggefaehrderndeFaecherDialogViewModel = value;

                // A null value reports the dialog closed and any other value reports it open,
                // matching the other dialog property below.
                if (value == null)
                    Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = false });
                else
                    Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = true });

                OnPropertyChanged("VersetzunggefaehrderndeFaecherDialogViewModel");
            }
        }

        public PrognoseVersetzungDialogViewModel PrognoseVersetzungDialogViewModel
        {
            get { return _prognoseVersetzungDialogViewModel; }
            set
            {
                _prognoseVersetzungDialogViewModel = value;
                Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = value != null });
                OnPropertyChanged("PrognoseVersetzungDialogViewModel");
            }
        }

        public bool ShowVoraussAbschluss
        {
            get
            {
                return _showVoraussAbschluss;
            }
            set
            {
                _showVoraussAbschluss = value;
                OnPropertyChanged("ShowVoraussAbschluss");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the open dialog's values back and closes it. For the forecast dialog each
        /// selected student's row is read, changed only in the parts whose Set flag is on, and
        /// stored again; the at-risk subjects dialog writes only to the first selected student.
        /// </summary>
        private void Apply()
        {
            if (PrognoseVersetzungDialogViewModel != null)
            {

                foreach (var selectedItem in SelectedItems)
                {
                    var versetzungEignungRow = selectedItem.GetVersetzungEignungRow();

                    if (PrognoseVersetzungDialogViewModel.SetPrognose)
                    {
                        // Choosing no forecast clears both the ID and its Specified flag, so the
                        // two are always changed together.
                        if (PrognoseVersetzungDialogViewModel.SelectedPrognose == null)
                        {
                            versetzungEignungRow.EignungEmpfehlungArtID = null;
                            versetzungEignungRow.EignungEmpfehlungArtIDSpecified = false;
                        }
                        else
                        {
                            versetzungEignungRow.EignungEmpfehlungArtID = PrognoseVersetzungDialogViewModel.SelectedPrognose.EignungEmpfehlungArtID;
                            versetzungEignungRow.EignungEmpfehlungArtIDSpecified = true;
                        }
                    }

                    if (PrognoseVersetzungDialogViewModel.SetAbschlussprognose)
                    {
                        if (PrognoseVersetzungDialogViewModel.SelectedAbschlussprognose == null)
                        {
                            versetzungEignungRow.AbschlussprognoseID = null;
                            versetzungEignungRow.AbschlussprognoseIDSpecified = false;
                        }
                        else
                        {
                            versetzungEignungRow.AbschlussprognoseID = PrognoseVersetzungDialogViewModel.SelectedAbschlussprognose.AbschlussTendenzID;
                            versetzungEignungRow.AbschlussprognoseIDSpecified = true;
                        }
                    }

                    if (PrognoseVersetzungDialogViewModel.SetVersetzungGefaerdet)
                    {
                        versetzungEignungRow.IstVersetzungsgefaehrdet = PrognoseVersetzungDialogViewModel.SelectedVersetzungGefaerdet;
                    }

                    // The expected qualification is written only for a relevant student whose flag
                    // is on and whose choice is non-null; in every other case it is cleared, even
                    // when SetVoraussAbschluss is off. Example: with two students of whom one is
                    // relevant, only that one gets the tendency and the other has it cleared.
                    if (selectedItem.IstVoraussichtlichenAbschlussRelevant && PrognoseVersetzungDialogViewModel.SetVoraussAbschluss && PrognoseVersetzungDialogViewModel.SelectedAbschlussTendenzType != null)
                    {
                        versetzungEignungRow.VoraussichtlicheAbschlussTendenzID = PrognoseVersetzungDialogViewModel.SelectedAbschlussTendenzType.AbschlussTendenzID;
                        versetzungEignungRow.VoraussichtlicheAbschlussTendenzIDSpecified = true;
                    }
                    else
                    {
                        versetzungEignungRow.VoraussichtlicheAbschlussTendenzID = null;
                        versetzungEignungRow.VoraussichtlicheAbschlussTendenzIDSpecified = false;
                    }

                    if (PrognoseVersetzungDialogViewModel.SetVersetzung)
                    {
                        versetzungEignungRow.VersetzungID = PrognoseVersetzungDialogViewModel.SelectedVersetzungType.VersetzungID;
                    }

                    selectedItem.SetVersetzungEignungRow(versetzungEignungRow);
                }
            }
            else if (VersetzunggefaehrderndeFaecherDialogViewModel != null)
            {
                SelectedItem.SetGefaehrdeteFaecher(VersetzunggefaehrderndeFaecherDialogViewModel.GefaehrdeteFaecher.Select(a => a.GefaehrdetesFachType));
            }

            // Handlers are removed before the properties are nulled, since the reference is lost
            // afterwards; nulling also sends the closed message.
            if (VersetzunggefaehrderndeFaecherDialogViewModel != null)
            {
                VersetzunggefaehrderndeFaecherDialogViewModel.OnModified -= OnVersetzunggefaehrderndeFaecherModified;
                VersetzunggefaehrderndeFaecherDialogViewModel = null;
            }

            if (PrognoseVersetzungDialogViewModel != null)
            {
                PrognoseVersetzungDialogViewModel.OnModified -= OnPrognoseVersetzungModified;
                PrognoseVersetzungDialogViewModel = null;
            }
            // The new data can change whether the single selected student is flagged at risk, so
            // the at-risk subjects command re-checks its state.
            _versGefFaecherCommand.RaiseCanExecuteChanged();
            SetIsModified();
        }

        private bool CanApply()
        {
            return IsModified;
        }

        /// <summary>
        /// Resets IsModified first, then closes whichever dialog is open without writing anything
        /// to the students.
        /// </summary>
        private void Cancel()
        {
            IsModified = false;
            if (VersetzunggefaehrderndeFaecherDialogViewModel != null)
            {
                VersetzunggefaehrderndeFaecherDialogViewModel.OnModified -= OnVersetzunggefaehrderndeFaecherModified;
                VersetzunggefaehrderndeFaecherDialogViewModel = null;
            }

            if (PrognoseVersetzungDialogViewModel != null)
            {
                PrognoseVersetzungDialogViewModel.OnModified -= OnPrognoseVersetzungModified;
                PrognoseVersetzungDialogViewModel = null;
            }
        }

        private void VersGefFaecherErfassen()
        {
            VersetzunggefaehrderndeFaecherDialogViewModel = new VersetzunggefaehrderndeFaecherDialogViewModel(SelectedItem);
            VersetzunggefaehrderndeFaecherDialogViewModel.OnModified += OnVersetzunggefaehrderndeFaecherModified;
        }

        private bool CanVersGefFaecherErfassen()
        {
            // Needs exactly one student, flagged at risk, whose assessment type is not the
            // indicator type; the count check is evaluated first, so SelectedItem is never null
            // when its members are read.
            return SelectedItems.Count == 1 && SelectedItem.VersetzungGefaehrdet && SelectedItem.Model.BeurteilungsartID != CyronoConstants.BEURTEILUNGSART_INDIKATOREN;
        }

        private void Zuweisen()
        {
            // The dialog receives the whole selection, so its settings are applied to all selected
            // students.
            PrognoseVersetzungDialogViewModel = new PrognoseVersetzungDialogViewModel(SelectedItems);
            PrognoseVersetzungDialogViewModel.OnModified += OnPrognoseVersetzungModified;
        }

        private bool CanZuweisen()
        {
            return SelectedItems.Count > 0;
        }

        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedItemsCount");
        }

        protected override bool SubViewModelIsVisible()
        {
            // A missing class counts as hidden.
            return Klasse?.Versetzungserfassung ?? false;
        }

        protected override void OnActivating()
        {
            base.OnActivating();
        }
        #endregion
    }
}
