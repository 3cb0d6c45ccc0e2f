/*
 * Drives the grade-entry tab. It offers the course types for which the selected class has
 * subjects, reloads the class for the chosen type, and sends editing of a subject either to a
 * competence view or to an inline edit with apply and cancel. On each class change,
 * OnKlasseChanged fills KursArten and picks the type with key P, otherwise the first; the
 * SelectedKursArt setter then reloads Klasse through InitFromDataSet. EditingFach holds the
 * subject under edit, follows its OnModified event so the apply command's availability tracks
 * changes, and broadcasts whether a dialog is open.
 */
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Dialogs;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Cyrono.Wpf.Framework.Controls.Dialogs;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public sealed class NotenViewModel : KlassenerfassungSubViewModelBase
    {
        #region AdditionalCommands

        /// <summary>
        /// Backs MultinotenKursEditCommand; enabled for any non-null subject.
        /// </summary>
        private readonly DelegateCommand<FachViewModel> _editMultinotenKursCommand;

        /// <summary>
        /// Apply is enabled only while the edited subject is modified; cancel has no condition.
        /// </summary>
        private readonly DelegateCommand _applyCommand;
        private readonly DelegateCommand _cancelCommand;
        #endregion

        #region Fields

        private List<SchuelerViewModel> _selectedSchueler;
        /// <summary>
        /// Course type currently loaded into Klasse; cleared at the start of each class change.
        /// </summary>
        private KursArtType _selectedKursArt;

        /// <summary>
        /// Competence view opened for students with an assessment type; kept apart from
        /// EditingFach.
        /// </summary>
        private KompetenzenViewModel _currentKompetenzen;

        private bool _showDetailsPanel;

        private FachViewModel _editingFach;
        #endregion

        #region Properties
        /// <summary>
        /// Holds only course types for which the current class has subjects; rebuilt in
        /// OnKlasseChanged.
        /// </summary>
        public ObservableCollection<KursArtType> KursArten { get; } = new ObservableCollection<KursArtType>();

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="NotenViewModel" /> class.
        /// </summary>
        public NotenViewModel()
        {
            _editMultinotenKursCommand = new DelegateCommand<FachViewModel>(EditMultinotenKurs, CanEditMultinotenKurs);
            _applyCommand = new DelegateCommand(Apply, CanApply);
            _cancelCommand = new DelegateCommand(Cancel);
            RegisterMessengerHandlers();
        }

        private void Apply()
        {
            // Clearing EditingFach afterwards unsubscribes from the subject and reports the dialog
            // as closed.
            EditingFach.ApplyChanges();
            EditingFach = null;
        }

        private bool CanApply()
        {
            // False while nothing is edited or nothing has changed; OnEditingFachModified makes
            // the UI ask again.
            return EditingFach?.IsModified == true;
        }

        private void Cancel()
        {
            EditingFach.CancelChanges();
            EditingFach = null;

        }

        private void EditMultinotenKurs(FachViewModel fach)
        {
            // A student with a BeurteilungsartID who is not marked external (null counts as not
            // external) takes the competence path and never reaches inline editing.
            if (fach.SchuelerViewModel.Model.BeurteilungsartID.HasValue && fach.SchuelerViewModel.Model.IstExtern != true)
            {
                // Several course grades for one subject cannot be edited here; only an info
                // message is shown.
                if (fach.KursNoten.Count() > 1)
                {
                    DialogCoordinator.ShowModalMessageExternal(this, "Info", "Es liegen mehrere Kurse zu diesem Fach vor. Dieser Fall kann aktuell nur in der CYRONO erfasst werden.", MessageDialogStyle.Affirmative);
                }
                else
                {
                    // Any previous competence view is deactivated before a new one for the single
                    // course grade replaces it.
                    CurrentKompetenzen?.Deactivate();
                    CurrentKompetenzen = new KompetenzenViewModel(fach.KursNoten.First());
                    CurrentKompetenzen.Activate();
                }

                return;
            }
            // All other subjects are edited inline through EditingFach.
            EditingFach = fach;
        }

        private bool CanEditMultinotenKurs(FachViewModel fach)
        {
            // Only a null subject disables the command; the student checks happen in
            // EditMultinotenKurs.
            return fach != null;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Initializes the view from data set.
        /// </summary>
        protected override void OnKlasseChanged()
        {
            // The list and the selection are rebuilt from scratch on each class change, and stay
            // empty when the new class is null. The field is cleared, not the property, so the
            // setter below loads the new class even for the same course type.
            _selectedKursArt = null;
            KursArten.Clear();

            if (Klasse != null)
            {
                // A type is kept only if a temporary class view model built for it has subjects.
                foreach (var option in EncDataAccess.Instance.KatalogService.KursArtService.GetItems().ToList())
                {
                    var kursArtKlasse = new KlasseViewModel(Klasse.Model, option.KursArtID, true);
                    if (kursArtKlasse.Faecher.Any())
                    {
                        KursArten.Add(option);
                        // A type whose key is P in any letter case is preselected; each match goes
                        // through the setter and reloads the class.
                        if (option.KatalogSchluessel.ToUpper() == "P")
                        {
                            SelectedKursArt = option;
                        }
                    }
                }

                // Without a P type the first listed type is taken; with an empty list the value
                // stays null and the setter does nothing, because the field is already null.
                if (SelectedKursArt == null)
                {
                    SelectedKursArt = KursArten.FirstOrDefault();
                }
            }

            // The base method is empty; the Klasse setter raises its own change and recomputes
            // visibility after this method returns.
            OnPropertyChanged(nameof(KursArten));
            base.OnKlasseChanged();
        }

        protected override bool SubViewModelIsVisible()
        {
            if (Klasse != null)
            {
                // Students whose grades are entered per course do not count toward visibility.
                return Klasse.SchuelerList.Any(a => a.Model.NotenerfassungKursweise == false);
            }

            return false;
        }

        public override void ShowDetails()
        {
            // Each call flips the panel between shown and hidden.
            ShowDetailsPanel = !ShowDetailsPanel;
        }

        #region MessageHandlers
        #endregion
        #endregion

        public FachViewModel EditingFach
        {
            get => _editingFach;
            set
            {
                // Unsubscribing from the previous subject stops a subject that is no longer edited
                // from affecting the apply command.
                if (_editingFach != null)
                {
                    _editingFach.OnModified -= OnEditingFachModified;
                }

                _editingFach = value;

                if (_editingFach != null)
                {
                    _editingFach.OnModified += OnEditingFachModified;
                }
                // Sent on every assignment, so null reports the dialog as closed.
                Framework.Core.Messaging.Messenger.Instance.Send(new OnShowDialogMessage { DialogIsOpenend = value != null });

                OnPropertyChanged(nameof(EditingFach));
            }
        }

        private void OnEditingFachModified(object sender, System.EventArgs e)
        {
            // Makes the UI re-query CanApply whenever the edited subject reports a change.
            _applyCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Gets or sets the type of the selected kurs.
        /// </summary>
        /// <value>The type of the selected kurs.</value>
        public KursArtType SelectedKursArt
        {
            get => _selectedKursArt;
            set
            {
                // Assigning the current value does nothing, so the class is not reloaded
                // needlessly.
                if (_selectedKursArt != value)
                {
                    _selectedKursArt = value;
                    // Reloads the current class for the new course type; a null selection passes a
                    // null id.
                    Klasse.InitFromDataSet(value?.KursArtID, true);
                    OnPropertyChanged(nameof(SelectedKursArt));
                    // Klasse is raised although its reference is unchanged, because its content
                    // was reloaded and dependents such as AllesErfasst must refresh.
                    OnPropertyChanged(nameof(Klasse));
                }
            }
        }

        public KompetenzenViewModel CurrentKompetenzen
        {
            get => _currentKompetenzen;
            set
            {
                // Any assignment raises the change; deactivating the previous view is left to
                // EditMultinotenKurs.
                _currentKompetenzen = value;
                OnPropertyChanged(nameof(CurrentKompetenzen));
            }
        }

        /// <summary>
        /// Gets or sets the selected schueler.
        /// </summary>
        /// <value>The selected schueler.</value>
        public List<SchuelerViewModel> SelectedSchueler
        {
            get => _selectedSchueler;
            set
            {
                _selectedSchueler = value;
                OnPropertyChanged(nameof(SelectedSchueler));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [alles erfasst].
        /// </summary>
        /// <value><c>true</c> if [alles erfasst]; otherwise, <c>false</c>.</value>
        [DependsOnProperty(nameof(Klasse))]
        public bool AllesErfasst => Klasse?.IstVollstaendigErfasst == true;

        public override string Title => "Noten";

        public bool ShowDetailsPanel
        {
            get => _showDetailsPanel;
            set
            {
                _showDetailsPanel = value;
                OnPropertyChanged(nameof(ShowDetailsPanel));
            }
        }

        /// <summary>
        /// Null while nothing is edited; otherwise the grade catalog is fetched for the edited
        /// subject's student on every read.
        /// </summary>
        [DependsOnProperty("EditingFach")]
        public IEnumerable<SchulnotenType> SchulnotenTypes =>
            EditingFach == null
            ? null
            : EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(EditingFach.SchuelerViewModel.Model);

        public ICommand MultinotenKursEditCommand => _editMultinotenKursCommand;

        public ICommand ApplyCommand => _applyCommand;

        public ICommand CancelCommand => _cancelCommand;
    }
}
