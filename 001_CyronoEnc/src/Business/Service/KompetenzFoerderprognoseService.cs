/*
 * Reads the KompetenzFoerderprognose catalogue of the shared catalogue data. GetItems gives all
 * entries in catalogue order, or nothing when the catalogue is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KompetenzFoerderprognoseService : KatalogDataServiceBase
    {
        public KompetenzFoerderprognoseService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<KompetenzFoerderprognoseType> GetItems()
        {
            return _katalogData.KompetenzFoerderprognose ?? Enumerable.Empty<KompetenzFoerderprognoseType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public KompetenzFoerderprognoseType GetById(int id)
        {
            // This takes the first match in catalogue order, so a duplicated id yields the earlier
            // entry.
            return GetItems().FirstOrDefault(a => a.KompetenzFoerderprognoseId == id);
        }
    }
}
