using System;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class ExportConfiguration
    {
        public ExportConfiguration(ExportMode exportMode)
        {
            ExportMode = exportMode;
        }

        public bool OnlyReLivPersonal { get; set; }
        /// <summary>
        /// This is simply a read-only alias of OnlyReLivPersonal; it is set through that flag.
        /// </summary>
        public bool IsWebEncExport => OnlyReLivPersonal;
        public int SchulId { get; set; }
        public int[] KlassenIds { get; set; }
        public int[] StufeSemesterIds { get; set; }
        public Guid UserId { get; set; }
        public ExportMode ExportMode { get; set; }
    }
}
