/*
 * Reads one student's LeistungsdatenKompetenzenFoerderprognose rows from the teacher's UserData.
 * The returned rows are the stored objects, filtered lazily, and a missing array reads as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KompetenzenFoerderprognoseService : UserDataServiceBase
    {
        public KompetenzenFoerderprognoseService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<LeistungsdatenKompetenzenFoerderprognoseType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.LeistungsdatenKompetenzenFoerderprognose).Where(a => a.SchuelerID == schuelerId);
        }
    }
}
