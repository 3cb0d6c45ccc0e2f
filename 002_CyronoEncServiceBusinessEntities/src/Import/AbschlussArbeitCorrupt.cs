using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    /// <summary>
    /// Conflikt-Klasse bei unvollständigen oder inkonsistenten, zentralen Abschlussarbeiten...
    /// </summary>
    [Serializable]
    public class AbschlussArbeitCorrupt
    {
        public int ZentraleAbschlussArbeitId { get; set; }
        public Schueler Schueler { get; set; }
        public String Beschreibung { get; set; }
    }
}
