/*
 * Serializable record of one central final exam whose total differs between the two data sets.
 * Both totals are nullable decimals, so a missing total on either side can be held. It also
 * carries the pupil, subject, half-year and school keys used to resolve it.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class AbschlussArbeitConflict
    {
        public int ZentraleAbschlussArbeitId { get; set; }
        public Schueler Schueler { get; set; }
        public String Beschreibung { get; set; }
        public Decimal? GesamtpunkteEnc { get; set; }
        public Decimal? GesamtpunkteCyrono { get; set; }
        public Boolean Solving { get; set; }
        public int AbschlussHalbjahrId { get; set; }
        public int Schulnote { get; set; }
        public int FachId { get; set; }
        /// <summary>
        /// For XML serialization, each list element is written as an item named
        /// SchuelerAbschlussArbeiten of type SchuelerAbschlussArbeitHRType.
        /// </summary>
        [XmlArrayItem("SchuelerAbschlussArbeiten", typeof(SchuelerAbschlussArbeitHRType))]
        public List<SchuelerAbschlussArbeitHRType> SchuelerAbschlussArbeiten { get; set; }
        public PruefungsfachSchuelerType SchuelerPruefungsfach { get; set; }
        public int SchulId { get; set; }
        public int AbschlussSekIId { get; set; }
    }
}
