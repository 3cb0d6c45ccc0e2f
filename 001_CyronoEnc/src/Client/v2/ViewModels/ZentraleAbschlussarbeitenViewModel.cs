/*
 * Builds the teacher's course list, including a pseudo-course of presentation students. The user
 * picks a course and then an AbschlussTendenzType from Abschluesse, and the page shows that
 * course's students who have that tendency. Selecting a course recomputes the allowed tendencies,
 * selects the first one and rebuilds the student list. Each of these changes is also broadcast
 * through the messenger. SaveCommand is enabled by ItemModifiedMessage and disabled again by
 * ItemsSavedMessage; the save itself happens in whichever handler receives that message.
 */
using Framework.Core.Messaging;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.Messages;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Wpf.Framework.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Cyrono.Enc.Client.v2.ViewModels
{
    public class ZentraleAbschlussarbeitenViewModel : EncViewModelBase
    {
        #region Members
        private readonly DelegateCommand _saveCommand;
        /// <summary>
        /// Read by CanSave. It is set by ItemModifiedMessage and cleared by any ItemsSavedMessage,
        /// including the one this page sends itself.
        /// </summary>
        private bool _hasModifications;

        /// <summary>
        /// Kursbezeichnung of the added pseudo-course. Courses are recognised as that pseudo-course
        /// only by this exact name.
        /// </summary>
        private const string Praesentation = "Präsentation";
        #endregion

        #region ICommands
        public ICommand SaveCommand => _saveCommand;
        #endregion

        #region Properties
        private KursViewModel _SelectedKurs;
        public KursViewModel SelectedKurs
        {
            get { return _SelectedKurs; }
            set
            {
                // Assigning the same course again does nothing, so nothing is recomputed or sent.
                if (_SelectedKurs != value)
                {
                    _SelectedKurs = value;
                    OnPropertyChanged();
                    // Runs after the change notification and cascades into new Abschluesse,
                    // SelectedAbschluss and SelectedSchuelerListe values.
                    SendSelectedKursChanged();
                }
            }
        }

        private AbschlussTendenzType _SelectedAbschluss;
        public AbschlussTendenzType SelectedAbschluss
        {
            get { return _SelectedAbschluss; }
            set
            {
                if (_SelectedAbschluss != value)
                {
                    _SelectedAbschluss = value;
                    OnPropertyChanged();
                    // Rebuilds the student list for the new tendency.
                    SendSelectedAbschlussChanged();
                }
            }
        }

        public ObservableCollection<AbschlussTendenzType> _Abschluesse;
        public ObservableCollection<AbschlussTendenzType> Abschluesse
        {
            get { return _Abschluesse; }
            set
            {
                if (_Abschluesse != value)
                {
                    _Abschluesse = value;
                    OnPropertyChanged();
                }
            }
        }

        private ObservableCollection<KursZentraleAbschlussarbeitViewModel> _SelectedSchuelerListe;
        public ObservableCollection<KursZentraleAbschlussarbeitViewModel> SelectedSchuelerListe
        {
            get { return _SelectedSchuelerListe; }
            set
            {
                // Reference comparison: only a new collection instance notifies and sends the
                // message. Changing items inside the current collection does neither.
                if (_SelectedSchuelerListe != value)
                {
                    _SelectedSchuelerListe = value;
                    OnPropertyChanged();
                    SendSelectedSchuelerListeChanged();
                }
            }
        }

        /// <summary>
        /// Filled once during construction. Later changes to it raise no change notification.
        /// </summary>
        public IList<KursViewModel> Kurse { get; set; }
        #endregion

        #region Methods
        public ZentraleAbschlussarbeitenViewModel() : base()
        {
            RegisterMessengerHandlers();

            // Selecting the first course during init already runs the full selection cascade and
            // sends its messages.
            InitKursKatalog();

            _saveCommand = new DelegateCommand(Save, CanSave);
        }

        private void Save()
        {
            // Only announces the save. MainViewModel's handler calls EncDataAccess.Save, and this
            // page's OnItemsSaved disables the command again.
            Messenger.Instance.Send(new ItemsSavedMessage());
        }
        private bool CanSave()
        {
            return _hasModifications;
        }

        [Framework.Core.Messaging.MessageHandler]
        public void OnItemModified(ItemModifiedMessage msg)
        {
            _hasModifications = true;
            // Re-queries CanSave so that bound buttons update.
            _saveCommand.RaiseCanExecuteChanged();
        }
        [Framework.Core.Messaging.MessageHandler]
        public void OnItemsSaved(ItemsSavedMessage msg)
        {
            _hasModifications = false;
            _saveCommand.RaiseCanExecuteChanged();
        }

        #region Private Methods

        private void InitKursKatalog()
        {
            Kurse = new List<KursViewModel>();

            // One KursViewModel for each course returned for the user's login as subject teacher.
            IEnumerable<KurseType> kurse = EncDataAccess.Instance.CurrentUserDataService.KurseService.GetKurseByFachLehrerKuerzel(EncDataAccess.Instance.UserLogin);
            foreach (var item in kurse)
            {
                var model = new KursViewModel(item);
                Kurse.Add(model);
            }

            #region Praesentationsprüfung
            var schuelerliste = EncDataAccess.Instance.SchuelerService.GetSchuelerByLehrerKuerzel(EncDataAccess.Instance.UserLogin);

            // The pseudo-course is added only when at least one student is linked to the teacher,
            // and always after all real courses.
            if (schuelerliste.Any())
            {

                var model = new KursViewModel(new KurseType { Kursbezeichnung = Praesentation }, schuelerliste);
                Kurse.Add(model);
            }
            #endregion

            // Null when the teacher has no courses; null equals the initial value, so the setter
            // then does nothing more.
            SelectedKurs = Kurse.FirstOrDefault();
            // Copies the current list, or an empty one if it is still null, into a new instance.
            // Because the reference is new, the setter always fires and sends
            // SelectedSchuelerListeChangedMessage, even when there are no courses.
            SelectedSchuelerListe = new ObservableCollection<KursZentraleAbschlussarbeitViewModel>(SelectedSchuelerListe ?? new ObservableCollection<KursZentraleAbschlussarbeitViewModel>());
        }

        private List<KursZentraleAbschlussarbeitViewModel> GetSchuelerKurse(KursViewModel selectedKursParam, int? abschlusstendenId = null)
        {
            var liste = new List<KursZentraleAbschlussarbeitViewModel>();
            // The pseudo-course wraps its students directly. A real course looks up each student's
            // data for that course instead.
            if (selectedKursParam.Model.Kursbezeichnung == Praesentation)
            {
                selectedKursParam.SchuelerItems.ToList().ForEach(x => liste.Add(new KursZentraleAbschlussarbeitViewModel(x)));
            }
            else
            {
                selectedKursParam.SchuelerKursData.ToList().ForEach(x =>
                {
                    var schulerid = x.SchuelerModel.SchuelerID;
                    // Of all the course data for this student, the entry whose KursID matches this
                    // course is used. FirstOrDefault gives null when nothing matches.
                    var kursDaten = EncDataAccess.Instance.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(schulerid)
                    .Where(kurs => kurs.KursID == selectedKursParam.Model.KursId).FirstOrDefault();
                    liste.Add(new KursZentraleAbschlussarbeitViewModel(kursDaten));

                });
            }
            // Null means no filter. Otherwise only students whose expected tendency id equals the
            // given id are kept.
            if (abschlusstendenId != null)
            {
                liste = liste.Where(x => x.VoraussichtlicheAbschlussTendenzID == abschlusstendenId).ToList();
            }
            return liste;
        }
        private void SendSelectedSchuelerListeChanged()
        {
            if (SelectedSchuelerListe != null)
                Messenger.Instance.Send(new SelectedSchuelerListeChangedMessage() { SelectedSchuelerListe = SelectedSchuelerListe });
        }
        private void SendSelectedKursChanged()
        {
            if (SelectedKurs != null)
            {
                var schuelerListe = GetSchuelerKurse(SelectedKurs, null);
                Messenger.Instance.Send(new SelectedKursChangedMessage() { Kurs = SelectedKurs });
                // Collects the distinct tendency ids found among the course's students; for
                // example, ids 2, 2, 5 give [2, 5].
                var abschlusIdList = schuelerListe
                            .GroupBy(x => x.VoraussichtlicheAbschlussTendenzID)
                            .Select(x => x.Key)
                            .ToList();
                var fremdspracheFachIds = EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachIds_FaechergruppeFremdsprachen();
                // Fetches the tendency records for the course's FachId, limited to those ids.
                var abschlustList = EncDataAccess.Instance.KatalogService.AbschlussTendenzService.GetAbschlusstendezByIdList(SelectedKurs.Model.FachId, abschlusIdList).ToList();
                // Foreign-language subjects keep only the MsaEbbr tendencies. The pseudo-course
                // keeps the MsaEbbr and BoaGwBBR tendencies. Every other course keeps the full
                // list.
                if (fremdspracheFachIds.Contains(SelectedKurs.Model.FachId) || SelectedKurs.Model.Kursbezeichnung == Praesentation)
                {
                    if (SelectedKurs.Model.Kursbezeichnung == Praesentation)
                    {
                        var idsMsaEbbr = EncDataAccess.Instance.KatalogService.SystemeinstellungService.AbschlussTendenzenMsaEbbr().ToList();
                        idsMsaEbbr.AddRange(EncDataAccess.Instance.KatalogService.SystemeinstellungService.AbschlussTendenzenBoaGwBBR().ToList());
                        abschlustList = abschlustList.Where(x => idsMsaEbbr.Contains(x.AbschlussTendenzID)).ToList();
                    }
                    else
                    {
                        var idsMsaEbbr = EncDataAccess.Instance.KatalogService.SystemeinstellungService.AbschlussTendenzenMsaEbbr().ToList();
                        abschlustList = abschlustList.Where(x => idsMsaEbbr.Contains(x.AbschlussTendenzID)).ToList();
                    }
                }
                Abschluesse = new ObservableCollection<AbschlussTendenzType>(abschlustList);
                // If the value changed, this assignment runs SendSelectedAbschlussChanged. The
                // next line sets the list either way, which covers the case where the setter sees
                // no change.
                SelectedAbschluss = Abschluesse.FirstOrDefault();
                // Filters the list built above instead of querying again. With no tendency
                // available, each id is compared against null.
                SelectedSchuelerListe = new ObservableCollection<KursZentraleAbschlussarbeitViewModel>(schuelerListe.Where(x => x.VoraussichtlicheAbschlussTendenzID == SelectedAbschluss?.AbschlussTendenzID));
            }
        }
        private void SendSelectedAbschlussChanged()
        {
            // Rebuilds the list from the data services with the tendency filter applied.
            // SelectedKurs must already be set when this runs.
            var schuelerListe = GetSchuelerKurse(SelectedKurs, SelectedAbschluss?.AbschlussTendenzID);
            SelectedSchuelerListe = new ObservableCollection<KursZentraleAbschlussarbeitViewModel>(schuelerListe);
        }
        #endregion
        #endregion
    }
}
