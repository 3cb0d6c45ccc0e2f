/*
 * Three capture modes with implicit values 0, 1 and 2, so Klassenweise is default.
 */
namespace Cyrono.Enc.Client.v2.ViewModels
{
    public enum ErfassungModeEnum
    {
        Klassenweise,
        Kursweise,
        ZentraleAbschlussarbeiten
    }
}
