using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class VersetzungService : KatalogDataServiceBase
    {
        public VersetzungService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<VersetzungType> GetItems()
        {
            // A catalogue without this list yields an empty sequence instead of null.
            return _katalogData.Versetzung ?? Enumerable.Empty<VersetzungType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public VersetzungType GetValue(int id)
        {
            // When ids repeat, the first entry in catalogue order wins.
            return GetItems().FirstOrDefault(a => a.VersetzungID == id);
        }
    }
}
