#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;

#endregion

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// View model for courses.
    /// </summary>
    public class KursViewModel : EncViewModelBase
    {
        /// <summary>
        /// Returns the model member <see cref="KurseType"/> of the <see cref="KursViewModel"/>.
        /// </summary>
        public KurseType Model { get; set; }

        public IList<KursNoteViewModel> SchuelerKursData { get; }
        public IEnumerable<SchuelerItemType> SchuelerItems { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="KursViewModel"/> class.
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
        /// Initializes a new instance of the <see cref="KursViewModel"/> class.
        /// </summary>
        public KursViewModel(KurseType kurs, IEnumerable<SchuelerItemType> schueler)
        {
            // This constructor leaves SchuelerKursData null, so only SchuelerItems is set.
            Model = kurs;

            SchuelerItems = schueler;
        }
    }
}
