using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ZeugnisBemerkungenService : KatalogDataServiceBase
    {
        public ZeugnisBemerkungenService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<ZeugnisBemerkungenType> GetItems()
        {
            return _katalogData.ZeugnisBemerkungen ?? Enumerable.Empty<ZeugnisBemerkungenType>();
        }

        /// <summary>
        /// The school's own remarks with the id.
        /// </summary>
        public IEnumerable<ZeugnisBemerkungenType> GetZeugnisBemerkungenDerSchule(int zeugnisBemerkungDerSchuleId)
        {
            // Returns every row with the id, not only the first, and an empty sequence when there
            // is none.
            return GetItems().Where(a => a.ZeugnisBemerkungDerSchuleID == zeugnisBemerkungDerSchuleId);
        }

        /// <summary>
        /// The general remarks with the id.
        /// </summary>
        public IEnumerable<ZeugnisBemerkungenType> GetZeugnisBemerkungenById(int zeugnisBemerkungId)
        {
            // This matches the general remark id, a different field from the school's own id.
            return GetItems().Where(a => a.ZeugnisBemerkungID == zeugnisBemerkungId);
        }
    }
}
