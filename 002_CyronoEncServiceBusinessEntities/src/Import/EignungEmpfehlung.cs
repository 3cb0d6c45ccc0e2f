/*
 * Serializable record of plain integer keys linking a recommendation of a given kind to a pupil
 * half-year and two final-degree tendency IDs.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class EignungEmpfehlung
    {
        public int EignungEmpfehlungID { get; set; }
        public int EignungEmpfehlungArtID { get; set; }
        public int SchuelerHalbjahrID { get; set; }
        public int AbschlussTendenzID { get; set; }
        public int VoraussichtlicheAbschlussTendenzID { get; set; }
    }
}
