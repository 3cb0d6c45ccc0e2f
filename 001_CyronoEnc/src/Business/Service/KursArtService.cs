/*
 * Reads the KursArt catalogue; a missing catalogue reads as empty, so GetItem then returns null.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KursArtService : KatalogDataServiceBase
    {
        public KursArtService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<KursArtType> GetItems()
        {
            return _katalogData.KursArt ?? Enumerable.Empty<KursArtType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public KursArtType GetItem(int id)
        {
            // With duplicate ids, the first entry in catalogue order is returned.
            return GetItems().FirstOrDefault(a => a.KursArtID == id);
        }
    }
}
