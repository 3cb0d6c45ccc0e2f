using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    /// <summary>
    /// Conflict class for incomplete or inconsistent central final exams...
    /// </summary>
    [Serializable]
    public class AbschlussArbeitCorrupt
    {
        public int ZentraleAbschlussArbeitId { get; set; }
        public Schueler Schueler { get; set; }
        public String Beschreibung { get; set; }
    }
}
