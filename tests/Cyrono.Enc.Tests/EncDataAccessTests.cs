using System.IO;
using System.Linq;
using Cyrono.Enc.Business;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class EncDataAccessTests
    {
        [Fact]
        public void Anmeldung_mit_Kuerzel_und_Passwort_laedt_die_Daten_der_Lehrkraft()
        {
            var daten = Beispiel.Anmelden();

            Assert.True(daten.IsLoggedIn);
            Assert.Equal("Müller, Eva", daten.UserName);
            Assert.Equal(3, daten.CurrentUserDataService.KurseService.GetKurseByFachLehrerKuerzel("MUE").Count());
        }

        [Theory]
        [InlineData("MUE", "Schule2024:falsch", "Das angegebene Passwort ist ungültig.")]
        [InlineData("XYZ", "Schule2024:geheim", "Der angegebene Benutzer ist falsch.")]
        [InlineData("MUE", "geheim", "Das angegebene Passwort ist falsch.")]
        public void Falsche_Anmeldung_wird_abgewiesen(string benutzer, string passwort, string meldung)
        {
            var ergebnis = EncDataAccess.Instance.LoadData(Beispiel.Kopie(), benutzer, passwort);

            Assert.Equal(ResultObject.ResultStatus.Error, ergebnis.Status);
            Assert.Equal(meldung, ergebnis.MessageText);
            Assert.False(EncDataAccess.Instance.IsLoggedIn);
        }

        [Fact]
        public void Gespeicherte_Datei_ist_verschluesselt_und_laedt_mit_der_Aenderung_wieder()
        {
            var daten = Beispiel.Anmelden();
            var datei = daten.FileName;
            daten.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(3).First().NullableSchulnoteID = 4;

            var ergebnis = daten.Save();

            Assert.Equal(ResultObject.ResultStatus.Info, ergebnis.Status);
            Assert.DoesNotContain("<KursDaten>", File.ReadAllText(datei));
            Assert.Equal(ResultObject.ResultStatus.Ok, daten.LoadData(datei, Beispiel.Benutzer, Beispiel.Passwort).Status);
            Assert.Equal(4, daten.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(3).First().SchulnoteID);
        }
    }
}
