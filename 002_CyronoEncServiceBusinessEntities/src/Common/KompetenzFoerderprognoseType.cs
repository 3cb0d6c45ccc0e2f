/*
 * Serializable plain record of an integer id, a Sortierung integer and a Bezeichnung string, with
 * no logic.
 */
namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    [System.SerializableAttribute()]
    public class KompetenzFoerderprognoseType
    {
        public int KompetenzFoerderprognoseId { get; set; }
        public int Sortierung { get; set; }
        public string Bezeichnung { get; set; }
    }
}
