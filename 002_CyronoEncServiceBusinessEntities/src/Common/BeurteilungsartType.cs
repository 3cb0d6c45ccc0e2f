/*
 * Serializable plain record of two integer ids and a Bezeichnung string, with no logic.
 */
namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    [System.SerializableAttribute()]
    public class BeurteilungsartType
    {
        public int BeurteilungsartId { get; set; }
        public int NotentypId { get; set; }
        public string Bezeichnung { get; set; }
    }
}
