using System;
using System.IO;
using Cyrono.Enc.Business;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// Logs the sample data's teacher in on a copy of the file, as the login dialog does; saving then
    /// writes to the copy.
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
