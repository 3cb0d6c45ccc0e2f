/*
 * Data holder that pairs a StufeSemesterId with the display labels of Kompetenz 6 and Kompetenz 7.
 */
namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    public class AuSKompetenz6und7
    {
        public int StufeSemesterId { get; set; }
        public string Kompetenz6_Bezeichnung { get; set; }
        public string Kompetenz7_Bezeichnung { get; set; }
    }
}
