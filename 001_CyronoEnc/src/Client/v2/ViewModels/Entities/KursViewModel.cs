#region Using-Direktiven

using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;

#endregion

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// ViewModel für Kurse.
    /// </summary>
    public class KursViewModel : EncViewModelBase
    {
        /// <summary>
        /// Gibt das Model-Member <see cref="KurseType"/> des <see cref="KursViewModel"/> zurück.
        /// </summary>
        public KurseType Model { get; set; }

        public IList<KursNoteViewModel> SchuelerKursData { get; }
        public IEnumerable<SchuelerItemType> SchuelerItems { get; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="KursViewModel"/>-Klasse.
        /// </summary>
        public KursViewModel(KurseType kurs)
        {
            Model = kurs;

            // Each course data record gets its own KursNoteViewModel, and each of those loads its
            // student. SchuelerItems stays null here.
            SchuelerKursData = EncDataAccess.Instance.KursNotenerfassungService.GetKursdaten(kurs.KursId)
                .Select(model => new KursNoteViewModel(model)).ToList();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="KursViewModel"/>-Klasse.
        /// </summary>
        public KursViewModel(KurseType kurs, IEnumerable<SchuelerItemType> schueler)
        {
            // This constructor leaves SchuelerKursData null, so only SchuelerItems is set.
            Model = kurs;

            SchuelerItems = schueler;
        }
    }
}
