using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ZentraleAufgabeNotenService : KatalogDataServiceBase
    {
        public ZentraleAufgabeNotenService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        /// <summary>
        /// The grade 1 to 6 whose lower bound (Note1Ab to Note6Ab) the points reach first, e.g.
        /// with Note2Ab 40 and Note1Ab 45, 42 points give 2. Null when the exam has no grade
        /// table, the points are not a number or reach no bound.
        /// </summary>
        public int? GetNote(int zentraleAbschlussArbeitId, string punkte)
        {
            var noten = _katalogData.ZentraleAufgabeNoten?.FirstOrDefault(a => a.ZentraleAbschlussArbeitId == zentraleAbschlussArbeitId);
            if (noten == null || !decimal.TryParse(punkte, out decimal wert))
                return null;

            var grenzen = new[] { noten.Note1Ab, noten.Note2Ab, noten.Note3Ab, noten.Note4Ab, noten.Note5Ab, noten.Note6Ab };
            var index = System.Array.FindIndex(grenzen, ab => wert >= ab);
            return index < 0 ? (int?)null : index + 1;
        }
    }
}
