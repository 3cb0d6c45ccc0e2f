/*
 * Creates every catalogue service once, when the KatalogService is constructed, and hands them out
 * through get-only properties. Each service is given the same katalogData object.
 * SchulNotenService alone also receives the EncConfigurationService, which it uses to pick a
 * student's grade type from the configuration of the Stufe/Semester.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    /// <summary>
    /// Holds one service per catalogue, all over the same catalogue data.
    /// </summary>
    public class KatalogService
    {
        public KatalogService(UnzippedFrameExportDataKatalogData katalogData, EncConfigurationService encConfigurationService)
        {
            SystemeinstellungService = new SystemeinstellungService(katalogData);
            StufeSemesterKursArtBenotungGesperrtService = new StufeSemesterKursArtBenotungGesperrtService(katalogData);
            ZentraleAbschlussarbeitService = new ZentraleAbschlussarbeitService(katalogData);
            // The configuration service is shared with the caller, so GetItemsBySchueler reads
            // whatever configuration that service holds.
            SchulNotenService = new SchulNotenService(katalogData, encConfigurationService);
            KursArtService = new KursArtService(katalogData);
            KursOptionService = new KursOptionService(katalogData);
            KursDifferenzierungService = new KursDifferenzierungService(katalogData);
            AbschlussTendenzService = new AbschlussTendenzService(katalogData);
            EignungEmpfehlungArtService = new EignungEmpfehlungArtService(katalogData);
            VersetzungService = new VersetzungService(katalogData);
            ZeugnisBemerkungenService = new ZeugnisBemerkungenService(katalogData);
            KompetenzFoerderprognoseService = new KompetenzFoerderprognoseService(katalogData);
            ZentraleAufgabeService = new ZentraleAufgabeService(katalogData);
            ZentraleAufgabeNotenService = new ZentraleAufgabeNotenService(katalogData);
        }

        /// <summary>
        /// These are set only in the constructor, so one KatalogService keeps the same service
        /// instances for its whole lifetime; other catalogue data needs a new KatalogService.
        /// </summary>
        public SystemeinstellungService SystemeinstellungService { get; }
        public StufeSemesterKursArtBenotungGesperrtService StufeSemesterKursArtBenotungGesperrtService { get; }
        public ZentraleAbschlussarbeitService ZentraleAbschlussarbeitService { get; }
        public SchulNotenService SchulNotenService { get; }
        public KursArtService KursArtService { get; }
        public KursOptionService KursOptionService { get; }
        public KursDifferenzierungService KursDifferenzierungService { get; }
        public AbschlussTendenzService AbschlussTendenzService { get; }
        public EignungEmpfehlungArtService EignungEmpfehlungArtService { get; }
        public VersetzungService VersetzungService { get; }
        public ZeugnisBemerkungenService ZeugnisBemerkungenService { get; }
        public KompetenzFoerderprognoseService KompetenzFoerderprognoseService { get; }
        public ZentraleAufgabeService ZentraleAufgabeService { get; }
        public ZentraleAufgabeNotenService ZentraleAufgabeNotenService { get; }
    }
}
