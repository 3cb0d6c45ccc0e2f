/*
 * Reads the KursDifferenzierung catalogue of the shared catalogue data; a missing catalogue reads
 * as empty, so GetItem then returns null.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KursDifferenzierungService : KatalogDataServiceBase
    {
        public KursDifferenzierungService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<KursDifferenzierungType> GetItems()
        {
            return _katalogData.KursDifferenzierung ?? Enumerable.Empty<KursDifferenzierungType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public KursDifferenzierungType GetItem(int id)
        {
            // With duplicate ids, the first entry in catalogue order is returned.
            return GetItems().FirstOrDefault(a => a.KursDifferenzierungID == id);
        }
    }
}
