/*
 * Plain data holder for a school: a numeric id, Dienststellennummer, name, two key strings and
 * three booleans, with no behavior.
 */
namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    public class Schule
    {
        public int SchulId { get; set; }
        public string Dienststellennummer { get; set; }
        public string SchulName { get; set; }
        public string ENCryptKey { get; set; }
        public string ENCCryptKeyVisable { get; set; }
        public bool ENCCryptKeyNew { get; set; }
        public bool HatWebEnc { get; set; }
        public bool VerschluesselungAktiv { get; set; }
    }
}
