using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ZentraleAufgabeService : KatalogDataServiceBase
    {
        public ZentraleAufgabeService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        /// <summary>
        /// The tasks of the central final exam, in catalogue order.
        /// </summary>
        public IEnumerable<ZentraleAufgabeType> GetItemsByZentraleAbschlussArbeitId(int zentraleAbschlussArbeitId)
        {
            // A catalogue without tasks, or an exam id with no tasks, yields an empty sequence.
            return (_katalogData.ZentraleAufgabe ?? Enumerable.Empty<ZentraleAufgabeType>())
                .Where(a => a.ZentraleAbschlussArbeitId == zentraleAbschlussArbeitId);
        }
    }
}
