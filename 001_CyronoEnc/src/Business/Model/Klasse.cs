/*
 * Plain data holder with an integer id plus short and long text designations.
 */
namespace Cyrono.Enc.Business.Model
{
    public class Klasse
    {
        public int KlasseId { get; set; }
        public string KlasseBezeichnung { get; set; }
        public string KlasseBezeichnungLang { get; set; }
    }
}
