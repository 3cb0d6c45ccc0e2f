using System;
using System.IO;
using Cyrono.Enc.Business;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// Meldet die Lehrkraft der Beispieldaten an einer Kopie der Datei an, so wie der Login-Dialog
    /// es tut; Speichern schreibt dann in die Kopie.
    /// </summary>
    internal static class Beispiel
    {
        public const string Benutzer = "MUE";
        public const string Passwort = "Schule2024:geheim";

        public static string Kopie(string datei = "beispiel.xml")
        {
            var ziel = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", datei), ziel);
            return ziel;
        }

        public static EncDataAccess Anmelden(string datei = "beispiel.xml")
        {
            var ergebnis = EncDataAccess.Instance.LoadData(Kopie(datei), Benutzer, Passwort);
            Assert.Equal(ResultObject.ResultStatus.Ok, ergebnis.Status);
            return EncDataAccess.Instance;
        }
    }
}
