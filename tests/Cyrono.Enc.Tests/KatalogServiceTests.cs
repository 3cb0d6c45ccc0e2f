/*
 * Builds a KatalogService from an in-memory catalog and a one-entry configuration. It checks how
 * the Schulnoten service filters by Beurteilungsart and by pupil, and that an empty points string
 * gives no grade.
 */
using System.Linq;
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class KatalogServiceTests
    {
        /// <summary>
        /// The note text is just the id as a string, and only the id and Notentyp matter to the
        /// filters.
        /// </summary>
        private static SchulnotenType Note(int id, int typ) => new SchulnotenType { SchulnotenID = id, NotenTypID = typ, Note = id.ToString() };

        private static KatalogService Katalog() => new KatalogService(
            new UnzippedFrameExportDataKatalogData
            {
                Schulnoten = new[] { Note(50, 7), Note(1, 2), Note(30, 7), Note(2, 3), Note(40, 7) },
                Beurteilungsart = new[] { new BeurteilungsartType { BeurteilungsartId = 1, NotentypId = 7 } },
                ZentraleAufgabeNoten = new[] { new ZentraleAufgabeNotenType { ZentraleAbschlussArbeitId = 4, Note1Ab = 45, Note2Ab = 40, Note3Ab = 30, Note4Ab = 20, Note5Ab = 10, Note6Ab = 0 } }
            },
            new EncConfigurationService(new[] { new EncConfigurationItemType { StufeSemesterID = 11, NotentypID = 3 } }));

        [Fact]
        public void GetItemsByBeurteilungsart_keeps_the_catalog_order()
        {
            var ids = Katalog().SchulNotenService.GetItemsByBeurteilungsart(1).Select(a => a.SchulnotenID);

            // Beurteilungsart 1 maps to Notentyp 7, whose grades appear in the catalog as 50, 30,
            // 40, so the result must keep that unsorted order.
            Assert.Equal(new[] { 50, 30, 40 }, ids);
        }

        [Fact]
        public void GetItemsBySchueler_takes_the_Notentyp_of_the_configuration()
        {
            var service = Katalog().SchulNotenService;

            // Semester 11 gives Notentyp 3, which matches only the grade with id 2, and semester
            // 12 has no configuration entry, so it gives an empty result rather than an error.
            Assert.Equal(new[] { 2 }, service.GetItemsBySchueler(new SchuelerItemType { StufeSemesterID = 11 }).Select(a => a.SchulnotenID));
            Assert.Empty(service.GetItemsBySchueler(new SchuelerItemType { StufeSemesterID = 12 }));
        }

        [Fact]
        public void GetNote_of_empty_Punkte_is_null()
        {
            Assert.Null(Katalog().ZentraleAufgabeNotenService.GetNote(4, ""));
        }
    }
}
