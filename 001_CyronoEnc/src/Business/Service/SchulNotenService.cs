using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    /// <summary>
    /// Reads the Schulnoten catalogue. Every list keeps the catalogue order, because the columns
    /// map their buttons and entries to it by position.
    /// </summary>
    public class SchulNotenService : KatalogDataServiceBase
    {
        private readonly EncConfigurationService _encConfigurationService;

        public SchulNotenService(UnzippedFrameExportDataKatalogData katalogData, EncConfigurationService encConfigurationService) : base(katalogData)
        {
            _encConfigurationService = encConfigurationService;
        }

        public IEnumerable<SchulnotenType> GetItems()
        {
            return _katalogData.Schulnoten ?? Enumerable.Empty<SchulnotenType>();
        }

        public IEnumerable<SchulnotenType> GetItems(int schulnotenId)
        {
            return GetItems().Where(a => a.SchulnotenID == schulnotenId);
        }

        public IEnumerable<SchulnotenType> GetItemsByType(int notenTypId)
        {
            return GetItems().Where(a => a.NotenTypID == notenTypId);
        }

        /// <summary>
        /// The grades of the type without the entries for grades not given
        /// (CyronoConstants.KEINE_NOTEN), as an exam subject needs a real grade.
        /// </summary>
        public IEnumerable<SchulnotenType> GetNotenFuerPruefungsfeacher(int notenTypId)
        {
            return GetItemsByType(notenTypId).Where(a => !CyronoConstants.KEINE_NOTEN.Contains(a.SchulnotenID));
        }

        /// <summary>
        /// The grades of the NotentypId of the Beurteilungsart; empty when the catalogue lacks it.
        /// </summary>
        public IEnumerable<SchulnotenType> GetItemsByBeurteilungsart(int? beurteilungsartId)
        {
            var beurteilungsart = _katalogData.Beurteilungsart?.FirstOrDefault(a => a.BeurteilungsartId == beurteilungsartId);
            return beurteilungsart == null ? Enumerable.Empty<SchulnotenType>() : GetItemsByType(beurteilungsart.NotentypId);
        }

        /// <summary>
        /// The grades of the NotentypID that the configuration of the student's Stufe/Semester
        /// sets; empty when there is no configuration.
        /// </summary>
        public IEnumerable<SchulnotenType> GetItemsBySchueler(SchuelerItemType schueler)
        {
            var config = _encConfigurationService.GetConfig(schueler.StufeSemesterID);
            return config == null ? Enumerable.Empty<SchulnotenType>() : GetItemsByType(config.NotentypID);
        }
    }
}
