/*
 * Serializable record of a pupil whose expected-degree ID differs between the two sides, with both
 * IDs, the teacher, a description and the Solving flag.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;
using System.Xml.Serialization;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class VoraussichtlicherAbschlussConflict
    {
        public Boolean Solving { get; set; }
        public String Beschreibung { get; set; }
        public Schueler Schueler { get; set; }
        public int VoraussichtlicherAbschlussIdCyrono { get; set; }
        public int VoraussichtlicherAbschlussIdEnc { get; set; }
        public Lehrer Lehrer { get; set; }
    }
}
