/*
 * Checks the point-based grade calculation for upper-level courses on the logged-in sample data.
 * It covers which table applies to a basic and an advanced course, the computed grades, and the
 * conflict text for a borderline case and an incomplete one. A last test covers when
 * Kursdifferenzierung is locked depending on the pupil's school form name.
 */
using System.Linq;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// Dora (GYM_SEK_II, 11.1) is graded by Tabelle A in the Grundkurs D GK1 and by Tabelle B in
    /// the Leistungskurs M LK1; n points have the Schulnoten id 100 + n.
    /// </summary>
    public class SekIINotenBerechnungTests
    {
        [Fact]
        public void Grundkurs_is_calculated_by_Tabelle_A()
        {
            var service = Beispiel.Anmelden().KursNotenerfassungService;
            var kurs = service.GetKursdaten(3).Single();

            Assert.True(service.CanAutomatischeBerechnungNote(kurs));
            Assert.True(service.CanApplyToTabelleA("GYM_SEK_II", "11.1", "GK"));
            Assert.False(service.CanApplyToTabelleB("GYM_SEK_II", "11.1", "GK"));
            // With null as the first argument the result is 111, meaning 11 points by the id rule
            // above, with an empty conflict text.
            Assert.Equal(111, service.BerechneNoteTabelleA(null, kurs.Klausur1SchulnotenID, kurs.AllgTeilSchulnotenID, out var konflikt));
            Assert.Equal("", konflikt);
        }

        [Fact]
        public void Leistungskurs_is_calculated_by_Tabelle_B_and_reports_borderline_case_and_gap()
        {
            var service = Beispiel.Anmelden().KursNotenerfassungService;
            var kurs = service.GetKursdaten(4).Single();

            Assert.True(service.CanApplyToTabelleB("GYM_SEK_II", "11.1", "LK"));
            Assert.False(service.CanApplyToTabelleA("GYM_SEK_II", "11.1", "LK"));
            Assert.Equal(111, service.BerechneNoteTabelleB(null, kurs.Klausur1SchulnotenID, kurs.Klausur2SchulnotenID, kurs.AllgTeilSchulnotenID, out var konflikt));
            Assert.Equal("", konflikt);

            // Marks of 10, 12 and 10 points give 11 points, but the conflict text flags the
            // borderline between 10 and 11.
            Assert.Equal(111, service.BerechneNoteTabelleB(null, 110, 112, 110, out konflikt));
            Assert.Contains("10 oder 11", konflikt);

            // With the second exam missing, the first argument 105 is returned as it is, and the
            // conflict text reports what is missing.
            Assert.Equal(105, service.BerechneNoteTabelleB(105, 110, null, 112, out konflikt));
            Assert.StartsWith("Es fehlen", konflikt);
        }

        [Fact]
        public void Kursdifferenzierung_is_free_for_combinations_written_in_mixed_case()
        {
            var daten = Beispiel.Anmelden();
            var kurs = daten.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(1).First();
            var schueler = daten.SchuelerService.GetSchuelerById(1);

            schueler.UsfbkBezeichnung = "SSF_SEK_I_Hören";
            // A school form name written in mixed case leaves differentiation open, while the
            // upper-level name below locks it.
            Assert.False(daten.KursNotenerfassungService.IstKursDifferenzierungGesperrt(kurs));
            schueler.UsfbkBezeichnung = "GYM_SEK_II";
            Assert.True(daten.KursNotenerfassungService.IstKursDifferenzierungGesperrt(kurs));
        }
    }
}
