/*
 * Handles course-based grade entry for the logged-in teacher's courses. The constructor creates
 * the commands, registers the message handlers and loads the courses, which also preselects the
 * first one and broadcasts that choice. NotenBerechnenCommand computes overall grades for each
 * student in the selected course using one of two calculation tables. The competence dialog is
 * opened through MultinotenKursEditCommand. Save state follows the same modified/saved messages as
 * the class screen.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using Framework.Core.Messaging;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public sealed class
        KursNotenerfassungViewModel : EncViewModelBase
    {
        private bool _kursSelectionEnabled = true;
        private KursViewModel _selectedKurs;
        private KompetenzenViewModel _currentKompetenzen;
        private readonly DelegateCommand<KursNoteViewModel> _editMultinotenKursCommand;
        private bool _hasModifications;
        private readonly DelegateCommand _saveCommand;

        public ICommand MultinotenKursEditCommand => _editMultinotenKursCommand;
        /// <summary>
        /// Static, so every new instance replaces it and the command then runs the grade
        /// calculation of the newest instance.
        /// </summary>
        public static ICommand NotenBerechnenCommand { get; private set; }

        public ICommand SaveCommand => _saveCommand;

        public IList<KursViewModel> Kurse { get; set; }

        [MessageHandler]
        public void OnItemModified(ItemModifiedMessage msg)
        {
            _hasModifications = true;
            _saveCommand.RaiseCanExecuteChanged();
        }


        [MessageHandler]
        public void OnShowDialogChanged(Messages.OnShowDialogMessage msg)
        {
            KursSelectionEnabled = !msg.DialogIsOpenend;
        }

        [MessageHandler]
        public void OnItemsSaved(ItemsSavedMessage msg)
        {
            _hasModifications = false;
            _saveCommand.RaiseCanExecuteChanged();
        }


        private void Save()
        {
            //Send Save message
            Framework.Core.Messaging.Messenger.Instance.Send(new ItemsSavedMessage());
        }

        private bool CanSave()
        {
            return _hasModifications;
        }
        

        public KursViewModel SelectedKurs
        {
            get => _selectedKurs;
            set
            {
                // A null course is stored and raises a change, but SendSelectedKursChanged sends
                // nothing for it.
                if (_selectedKurs != value)
                {
                    _selectedKurs = value;
                    OnPropertyChanged();
                    SendSelectedKursChanged();
                }
            }
        }

        public KompetenzenViewModel CurrentKompetenzen
        {
            get => _currentKompetenzen;
            set
            {
                _currentKompetenzen = value;
                OnPropertyChanged();
            }
        }

        public bool KursSelectionEnabled
        {
            get => _kursSelectionEnabled;
            set
            {
                _kursSelectionEnabled = value;
                OnPropertyChanged();
            }
        }

        private void SendSelectedKursChanged()
        {
            if (SelectedKurs != null)
            {
                Framework.Core.Messaging.Messenger.Instance.Send(new SelectedKursChangedMessage
                {
                    Kurs = SelectedKurs
                });
            }
        }

        public KursNotenerfassungViewModel()
        {
            // The commands are created before the handlers are registered and the catalog is
            // loaded, so handlers that refresh _saveCommand never find it missing.
            _editMultinotenKursCommand =
                new DelegateCommand<KursNoteViewModel>(EditMultinotenKurs, CanEditMultinotenKurs);

            _saveCommand = new DelegateCommand(Save, CanSave);

            NotenBerechnenCommand = new DelegateCommand(NotenBerechnenKurs);

            RegisterMessengerHandlers();
            InitKursKatalog();
        }

        private void InitKursKatalog()
        {
            Kurse = new List<KursViewModel>();

            foreach (var kurs in EncDataAccess.Instance.CurrentUserDataService.KurseService.GetKurseByFachLehrerKuerzel(EncDataAccess.Instance.UserLogin))
            {
                // Courses without course-wise students are left out of the list.
                if (EncDataAccess.Instance.KursNotenerfassungService.HasKursKursweiseSchueler(kurs.KursId))
                {
                    Kurse.Add(new KursViewModel(kurs));
                }
            }

            SelectedKurs = Kurse.FirstOrDefault();
        }

        private void NotenBerechnenKurs()
        {
            // Turns a value and its null flag into a nullable. For example, (true, 3) gives null
            // and (false, 3) gives 3.
            System.Func<bool, int, int?> getValue = (bool istNull, int value) => istNull ? null : (int?) value;

            // Each element is one student's row in the selected course; the ToList copy is what
            // ForEach iterates.
            SelectedKurs?.SchuelerKursData.ToList()
                .ForEach(kurs =>
                {
                    // Errors from an earlier run are cleared first, so rows that match neither
                    // table end up with no error and an unchanged grade.
                    kurs.ResetError();

                    var error = "";
                    var kursWert = kurs.SchulnoteID;
                    var klausur1 = getValue(kurs.Klausur1IsNull, kurs.Klausur1SchulnoteID);
                    var klausur2 = getValue(kurs.Klausur2IsNull, kurs.Klausur2SchulnoteID);
                    var mp = getValue(kurs.AllgTeilSchulnotenIsNull, kurs.AllgTeilSchulnoteID);

                    int? gesamtnote = null;

                    // Table A is tested first, so a row that qualifies for both tables is computed
                    // only with Table A. It uses the current grade, the first exam and the MP part
                    // value.
                    if (EncDataAccess.Instance.KursNotenerfassungService.CanApplyToTabelleA(
                        kurs.SchuelerModel.OffUsfBkName, kurs.SchuelerModel.StufeSemesterBezeichnung,
                        kurs.Kursart.KatalogSchluessel))
                    {
                        gesamtnote = EncDataAccess.Instance.KursNotenerfassungService.BerechneNoteTabelleA(kursWert,
                            klausur1, mp, out error);

                        // When no grade is returned, the existing grade is kept and only the error
                        // text is recorded.
                        if (gesamtnote.HasValue)
                        {
                            kurs.SchulnoteID = gesamtnote.Value;
                        }

                        kurs.SetError(error);
                    }
                    else if (EncDataAccess.Instance.KursNotenerfassungService.CanApplyToTabelleB(
                        kurs.SchuelerModel.OffUsfBkName, kurs.SchuelerModel.StufeSemesterBezeichnung,
                        kurs.Kursart.KatalogSchluessel))
                    {
                        // Table B also takes the second exam into account.
                        gesamtnote = EncDataAccess.Instance.KursNotenerfassungService.BerechneNoteTabelleB(kursWert,
                            klausur1, klausur2, mp, out error);

                        if (gesamtnote.HasValue)
                        {
                            kurs.SchulnoteID = gesamtnote.Value;
                        }

                        kurs.SetError(error);
                    }
                });
        }


        private void EditMultinotenKurs(KursNoteViewModel kursNote)
        {
            // The previous dialog is deactivated before it is replaced, so at most one competence
            // dialog is active.
            CurrentKompetenzen?.Deactivate();
            CurrentKompetenzen = new KompetenzenViewModel(kursNote);
            CurrentKompetenzen.Activate();
        }

        private bool CanEditMultinotenKurs(KursNoteViewModel kursNote)
        {
            //Multi-assessment/MP* entry is possible for competence subjects too
            //The Mp* serves as a "comment" and is needed for competence subjects as well.
            return true;
        }
    }
}
