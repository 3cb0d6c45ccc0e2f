/*
 * Reads the KursOption catalogue; a missing catalogue reads as empty, so GetItem then returns
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KursOptionService : KatalogDataServiceBase
    {
        public KursOptionService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<KursOptionType> GetItems()
        {
            return _katalogData.KursOption ?? Enumerable.Empty<KursOptionType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public KursOptionType GetItem(int id)
        {
            // With duplicate ids, the first entry in catalogue order is returned.
            return GetItems().FirstOrDefault(a => a.KursOptionID == id);
        }
    }
}
