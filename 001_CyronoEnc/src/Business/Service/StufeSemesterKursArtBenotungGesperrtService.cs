/*
 * Supplies the catalog entries that block grading for a semester and course type, read from the
 * catalog data passed to the base class. The parameterless GetItems guards against a missing
 * collection. The overloads build on it and filter by semester id, and optionally by course type
 * id.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class
        StufeSemesterKursArtBenotungGesperrtService : KatalogDataServiceBase
    {
        public StufeSemesterKursArtBenotungGesperrtService(UnzippedFrameExportDataKatalogData katalogData) :
            base(katalogData)
        {
        }

        public IEnumerable<Cyrono.Enc.Service.BusinessEntities.Common.StufeSemesterKursArtBenotungGesperrtType>
            GetItems()
        {
            var items = _katalogData.StufeSemesterKursArtBenotungGesperrt;

            if (items == null)
            {
                // A missing collection yields an empty sequence instead of null, so the filtering
                // overloads can run unchanged.
                return Enumerable.Empty<StufeSemesterKursArtBenotungGesperrtType>();
            }

            // ToList returns a new list, so callers receive their own list instance.
            return _katalogData.StufeSemesterKursArtBenotungGesperrt.ToList();
        }

        public IEnumerable<StufeSemesterKursArtBenotungGesperrtType> GetItems(int stufeSemesterId)
        {
            // The filter is lazy and runs each time the result is enumerated.
            return GetItems().Where(a => a.StufeSemesterID == stufeSemesterId);
        }

        public IEnumerable<StufeSemesterKursArtBenotungGesperrtType> GetItems(int stufeSemesterId, int kursArtId)
        {
            return GetItems().Where(a => a.StufeSemesterID == stufeSemesterId && a.KursArtID == kursArtId);
        }
    }
}
