/*
 * Queries the central final exams held in the catalog data passed to the base class. It offers an
 * existence check and a lookup by subject, final-exam tendency and school-form combination.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class
        ZentraleAbschlussarbeitService : KatalogDataServiceBase
    {
        public ZentraleAbschlussarbeitService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public bool HatZentraleAbschlussarbeiten()
        {
            // The null-conditional operators make Count() null when the data or the collection is
            // absent. Both that case and a count of zero return false.
            if (_katalogData?.ZentraleAbschlussArbeit?.Count() == null || _katalogData?.ZentraleAbschlussArbeit?.Count() <= 0)
            {
                return false;
            }


            return true;
        }
        public IEnumerable<ZentraleAbschlussArbeitType>
            GetByFachUndAbschlusstendenzUsfbk(int fachId, int abschlusstendenz, int usfbk)
        {
            // An entry matches only when all three ids are equal. The result is a lazy sequence
            // evaluated when it is enumerated.
            return
                _katalogData.ZentraleAbschlussArbeit.Where(
                    x => x.FachId == fachId && x.AbschlussTendenzId == abschlusstendenz && x.UnterschulformBildungskombinationId == usfbk);
        }

    }
}
