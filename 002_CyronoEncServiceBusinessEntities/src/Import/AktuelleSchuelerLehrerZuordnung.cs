/*
 * Serializable import record with no behaviour, holding three integer ids, two strings and two
 * flags as public read-write properties.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class AktuelleSchuelerLehrerZuordnung
    {
        public int SchuelerId { get; set; }
        public int KursId { get; set; }
        public int SchuelerKursZuordnungID { get; set; }
        public string LehrerKuerzel { get; set; }
        public string KlassenName { get; set; }
        public bool IstKlasseVonPersonal { get; set; }
        public bool IstKursVonPersonal { get; set; }
        /// <summary>
        /// Only nullable id here, so callers must handle null.
        /// </summary>
        public int? BelegtesFachID { get; set; }
    }
}
