/*
 * Looks up entries of the EignungEmpfehlungArt catalogue in the shared catalogue data; a missing
 * catalogue reads as empty, so GetValue then returns null.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class EignungEmpfehlungArtService : KatalogDataServiceBase
    {
        public EignungEmpfehlungArtService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        public IEnumerable<EignungEmpfehlungArtType> GetItems()
        {
            return _katalogData.EignungEmpfehlungArt ?? Enumerable.Empty<EignungEmpfehlungArtType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public EignungEmpfehlungArtType GetValue(int id)
        {
            // The search runs in catalogue order, so with duplicate ids the first entry wins.
            return GetItems().FirstOrDefault(a => a.EignungEmpfehlungArtID == id);
        }
    }
}
