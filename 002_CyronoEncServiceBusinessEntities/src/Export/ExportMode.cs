namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    /// <summary>
    /// Export Mode.
    /// </summary>
    public enum ExportMode
    {
        /// <summary>
        /// Noten
        /// </summary>
        Note,

        /// <summary>
        /// Zentrale Abschlussarbeit
        /// </summary>
        ZentraleAbschlussArbeit
    }
}
