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
        /// This is simply an alias of OnlyReLivPersonal, so setting one flag sets the other.
        /// </summary>
        public bool IsWebEncExport => OnlyReLivPersonal;
        public int SchulId { get; set; }
        public int[] KlassenIds { get; set; }
        public int[] StufeSemesterIds { get; set; }
        public Guid UserId { get; set; }
        public ExportMode ExportMode { get; set; }
    }
}
