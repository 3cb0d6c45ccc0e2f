using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KurseService : UserDataServiceBase
    {
        public KurseService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        /// <summary>
        /// Exact, case-sensitive match, as SchuelerService.GetSchuelerByLehrerKuerzel.
        /// </summary>
        public IEnumerable<KurseType> GetKurseByFachLehrerKuerzel(string fachlehrerKuerzel)
        {
            return Rows(_userData.Kurse).Where(a => a.FachlehrerKuerzel == fachlehrerKuerzel);
        }

        /// <summary>
        /// Returns null when no course has the id.
        /// </summary>
        public KurseType GetItem(int kursId)
        {
            return Rows(_userData.Kurse).FirstOrDefault(a => a.KursId == kursId);
        }
    }
}
