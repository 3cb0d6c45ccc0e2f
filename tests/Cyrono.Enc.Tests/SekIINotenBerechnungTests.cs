using System.Linq;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// Dora (GYM_SEK_II, 11.1) hat im Grundkurs D GK1 Tabelle A, im Leistungskurs M LK1
    /// Tabelle B; Punkte n haben die Schulnoten-Id 100 + n.
    /// </summary>
    public class SekIINotenBerechnungTests
    {
        [Fact]
        public void Grundkurs_wird_nach_Tabelle_A_berechnet()
        {
            var service = Beispiel.Anmelden().KursNotenerfassungService;
            var kurs = service.GetKursdaten(3).Single();

            Assert.True(service.CanAutomatischeBerechnungNote(kurs));
            Assert.True(service.CanApplyToTabelleA("GYM_SEK_II", "11.1", "GK"));
            Assert.False(service.CanApplyToTabelleB("GYM_SEK_II", "11.1", "GK"));
            Assert.Equal(111, service.BerechneNoteTabelleA(null, kurs.Klausur1SchulnotenID, kurs.AllgTeilSchulnotenID, out var konflikt));
            Assert.Equal("", konflikt);
        }

        [Fact]
        public void Leistungskurs_wird_nach_Tabelle_B_berechnet_und_meldet_Grenzfall_und_Luecke()
        {
            var service = Beispiel.Anmelden().KursNotenerfassungService;
            var kurs = service.GetKursdaten(4).Single();

            Assert.True(service.CanApplyToTabelleB("GYM_SEK_II", "11.1", "LK"));
            Assert.False(service.CanApplyToTabelleA("GYM_SEK_II", "11.1", "LK"));
            Assert.Equal(111, service.BerechneNoteTabelleB(null, kurs.Klausur1SchulnotenID, kurs.Klausur2SchulnotenID, kurs.AllgTeilSchulnotenID, out var konflikt));
            Assert.Equal("", konflikt);

            Assert.Equal(111, service.BerechneNoteTabelleB(null, 110, 112, 110, out konflikt));
            Assert.Contains("10 oder 11", konflikt);

            Assert.Equal(105, service.BerechneNoteTabelleB(105, 110, null, 112, out konflikt));
            Assert.StartsWith("Es fehlen", konflikt);
        }

        [Fact]
        public void Kursdifferenzierung_ist_fuer_gemischt_geschriebene_Kombinationen_frei()
        {
            var daten = Beispiel.Anmelden();
            var kurs = daten.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(1).First();
            var schueler = daten.SchuelerService.GetSchuelerById(1);

            schueler.UsfbkBezeichnung = "SSF_SEK_I_Hören";
            Assert.False(daten.KursNotenerfassungService.IstKursDifferenzierungGesperrt(kurs));
            schueler.UsfbkBezeichnung = "GYM_SEK_II";
            Assert.True(daten.KursNotenerfassungService.IstKursDifferenzierungGesperrt(kurs));
        }
    }
}
