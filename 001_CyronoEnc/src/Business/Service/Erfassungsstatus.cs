/*
 * Two-value status where Vollstaendig is zero, so it is the default.
 */
namespace Cyrono.Enc.Business.Service
{
    public enum Erfassungsstatus
    {
        Vollstaendig = 0,
        Unvollstaendig = 1
    }
}
