/*
 * Two tab identifiers with implicit values 0 and 1, so ZeugnisBemerkung is default.
 */
namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public enum TabControlTags
    {
        ZeugnisBemerkung,
        ZeugnisBeiblattBemerkung
    }
}
