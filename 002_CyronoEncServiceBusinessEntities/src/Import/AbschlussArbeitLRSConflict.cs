/*
 * Serializable record pairing a central final exam and its pupil with a description and the
 * LrsNotenschutz flag.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class AbschlussArbeitLRSConflict
    {
        public int ZentraleAbschlussArbeitId { get; set; }
        public Schueler Schueler { get; set; }
        public String Beschreibung { get; set; }
        public bool LrsNotenschutz { get; set; }
    }
}
