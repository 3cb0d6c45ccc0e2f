/*
 * Decides which of two grade-calculation tables applies to an upper-stage course and computes the
 * combined course grade under that table. The two ApplyTo methods compare the course type key with
 * the KursArt catalog keys. They require the school form to fall into the Gym or ISS
 * grade-calculation group. They then match the semester against catalog values. The two Berechne
 * methods turn grade ids into numeric values through Schulnote, average them with table-specific
 * weights, and map the rounded result back to a course-grade id. The class holds no state, so
 * calls can come in any order.
 */
using System;
using System.Linq;
using Cyrono.Enc.Business.Service.KatalogDataServices.Catalog;

namespace Cyrono.Enc.Business.Service
{
    public class SekIINotenBerechnungsService
    {
        /// <summary>
        /// Checks whether the calculation by Table A applies to the Kursart and Stufe/Semester.
        /// KursArt: Grund-/Zusatzkurs -> Gym: 11.1|11.2|12.1|12.2, ISS: 12.1|12.2|13.1|13.2
        /// KursArt: Leistungskurs -> Gym: 12.2, ISS: 13.2
        /// </summary>
        public bool ApplyToTabelleA(
            UnterschulformBildungskombination schulform,
            string t007_023_StufeSemesterBezeichnung,
            string t132_021_KatalogSchluessel)
        {
            #region Case distinction

            // The keys are read from the catalog on every call, and the argument is compared with
            // them as strings, so it must be a KatalogSchluessel and not an id.
            var gkKurArtSchluessel = KursArt.GetGrundkurs().KatalogSchluessel;
            var lkKurArtSchluessel = KursArt.GetLeistungskurs().KatalogSchluessel;
            var zkKurArtSchluessel = KursArt.GetZusatzkurs().KatalogSchluessel;

            var allowedKursArten = new[]
            {
                lkKurArtSchluessel, gkKurArtSchluessel, zkKurArtSchluessel
            };

            // Semesters are matched by KatalogWert, so the semester argument has to be given in
            // the same KatalogWert form.
            var stufe_11_1 = StufeSemesterArt.GetStufe_11_1().KatalogWert;
            var stufe_11_2 = StufeSemesterArt.GetStufe_11_2().KatalogWert;
            var stufe_12_1 = StufeSemesterArt.GetStufe_12_1().KatalogWert;
            var stufe_12_2 = StufeSemesterArt.GetStufe_12_2().KatalogWert;
            var stufe_13_1 = StufeSemesterArt.GetStufe_13_1().KatalogWert;
            var stufe_13_2 = StufeSemesterArt.GetStufe_13_2().KatalogWert;

            // For basic and additional courses, the ISS window is the Gym window shifted by one
            // school year.
            var ssGkZkISS = new[]
            {
                stufe_12_1, stufe_12_2, stufe_13_1, stufe_13_2
            };

            var ssGkZkGym = new[]
            {
                stufe_11_1, stufe_11_2, stufe_12_1, stufe_12_2
            };

            // Gym --> Stufen 11.1|11.2|12.1|12.2
            // ISS --> Stufen 12.1|12.2|13.1|13.2

            if (!allowedKursArten.Contains(t132_021_KatalogSchluessel))
            {
                // Any course type other than these three never uses Table A.
                return false;
            }

            // Oberstufe == IGS, IGS SEK II, GYM, GYM SEK II
            if (!schulform.IstNotenBerechSekIIGym() && !schulform.IstNotenBerechSekIIISS())
            {
                // School forms outside both calculation groups are rejected before any semester
                // check.
                return false;
            }

            var isGkOrZkKursart = t132_021_KatalogSchluessel == gkKurArtSchluessel ||
                                  t132_021_KatalogSchluessel == zkKurArtSchluessel;
            var isLkKursart = t132_021_KatalogSchluessel == lkKurArtSchluessel;

            if (schulform.IstNotenBerechSekIIGym())
            {
                if (isGkOrZkKursart && ssGkZkGym.Contains(t007_023_StufeSemesterBezeichnung))
                {
                    // Example: a Gym school form, a Grundkurs and semester 11.2 match here and
                    // return true.
                    return true;
                }
            }

            if (schulform.IstNotenBerechSekIIGym())
            {
                // A Leistungskurs uses Table A only in the last semester of its track. For
                // example, a Gym Leistungskurs in 12.1 fails here and is matched by
                // ApplyToTabelleB instead.
                if (isLkKursart && (t007_023_StufeSemesterBezeichnung == stufe_12_2))
                {
                    return true;
                }
            }

            if (schulform.IstNotenBerechSekIIISS())
            {
                // Same rule as the Gym branch, but over the ISS window 12.1 to 13.2.
                if (isGkOrZkKursart && ssGkZkISS.Contains(t007_023_StufeSemesterBezeichnung))
                {
                    return true;
                }
            }

            if (schulform.IstNotenBerechSekIIISS())
            {
                // The final ISS semester is 13.2, one year later than Gym's 12.2.
                if (isLkKursart && (t007_023_StufeSemesterBezeichnung == stufe_13_2))
                {
                    return true;
                }
            }

            #endregion

            // Reached for every unmatched combination, for example an ISS Grundkurs in 11.1.
            return false;
        }

        #region Table B for 3.7.3.3 && 4.6.3.3


        /// <summary>
        /// Only a Leistungskurs qualifies here, and only in the semesters before its track's final
        /// one. Within a single Gym or ISS track, these semesters do not overlap with the
        /// Leistungskurs semester that ApplyToTabelleA accepts.
        /// </summary>
        public bool ApplyToTabelleB(
            UnterschulformBildungskombination schulform,
            string stufeSemesterArt,
            string kursartKatalogSchluessel)
        {
            #region Case distinction

            var allowedKursArten = new[]
            {
                KursArt.GetLeistungskurs().KatalogSchluessel
            };

            if (!allowedKursArten.Contains(kursartKatalogSchluessel))
            {
                return false;
            }

            // Oberstufe == IGS, IGS SEK II, GYM, GYM SEK II
            if (!schulform.IstNotenBerechSekIIGym() && !schulform.IstNotenBerechSekIIISS())
            {
                return false;
            }

            // Semester 13.2 is not loaded because no Table B window uses it.
            var stufe_11_1 = StufeSemesterArt.GetStufe_11_1().KatalogWert;
            var stufe_11_2 = StufeSemesterArt.GetStufe_11_2().KatalogWert;
            var stufe_12_1 = StufeSemesterArt.GetStufe_12_1().KatalogWert;
            var stufe_12_2 = StufeSemesterArt.GetStufe_12_2().KatalogWert;
            var stufe_13_1 = StufeSemesterArt.GetStufe_13_1().KatalogWert;

            var ssGuLkISS = new[]
            {
                stufe_12_1, stufe_12_2, stufe_13_1
            };

            var ssGuLkGym = new[]
            {
                stufe_11_1, stufe_11_2, stufe_12_1
            };

            // Gym --> Stufen 11.1|11.2|12.1
            // ISS --> Stufen 12.1|12.2|13.1

            if (schulform.IstNotenBerechSekIIGym() && ssGuLkGym.Contains(stufeSemesterArt))
            {
                return true;
            }

            if (schulform.IstNotenBerechSekIIISS() && ssGuLkISS.Contains(stufeSemesterArt))
            {
                return true;
            }


            #endregion


            return false;
        }

        /// <summary>
        /// Table A gives the exam grade weight one and the other grade weight two. Both ids are
        /// looked up in Schulnote, and their NumerischeNote values are averaged.
        /// </summary>
        public int? BerechneNoteTabelleA(
            int? zuueberschreibendeNoteNoteId,
            int? kl1NoteId,
            int? atNoteId,
            out string konflikt)
        {
            // An empty konflikt string tells the caller that the calculation succeeded without
            // remarks.
            konflikt = "";
            decimal? kl1Wert = null;
            decimal? atWert = null;

            if (kl1NoteId.HasValue)
            {
                var note = Schulnote.GetById(kl1NoteId);
                kl1Wert = note.NumerischeNote;
            }

            if (atNoteId.HasValue)
            {
                var note = Schulnote.GetById(atNoteId);
                atWert = note.NumerischeNote;
            }

            if (kl1Wert != null && atWert != null)
            {
                // Example: exam 10 and other grade 7 give (10 + 14) / 3 = 8. Exam 9 and other
                // grade 8 give 25 / 3 ≈ 8.33, which rounds to 8.
                var result = (kl1Wert.Value + (2 * atWert.Value)) / 3;

                // The rounded point value is mapped back to the catalog entry of type Kursnote,
                // and that entry's id is returned.
                var kursnote = Schulnote.GetKursnoteByNumericalNote((int)Math.Round(result, MidpointRounding.AwayFromZero),
                    NotenTyp.GetKursnote());

                return kursnote.Id;
            }
            else
            {
                // If either grade is missing, nothing is calculated. The caller's existing grade
                // id comes back unchanged, and konflikt explains why.
                konflikt = "Es fehlen ein oder mehrere Noten für die Berechnung einer Gesamtnote.";
                return zuueberschreibendeNoteNoteId;
            }
        }


        /// <summary>
        /// Table B first averages the two exam grades, then averages that result with the other
        /// grade. The other grade therefore carries half the weight and each exam a quarter.
        /// </summary>
        public int? BerechneNoteTabelleB(
            int? zuueberschreibendeNoteNoteId,
            int? kl1NoteId,
            int? kl2NoteId,
            int? atNoteId,
            out string konflikt)
        {
            konflikt = "";
            decimal? kl1Wert = null;
            decimal? kl2Wert = null;
            decimal? atWert = null;


            #region Case distinction

            if (kl1NoteId.HasValue)
            {
                var note = Schulnote.GetById(kl1NoteId);
                kl1Wert = note.NumerischeNote;
            }

            if (kl2NoteId.HasValue)
            {
                var note = Schulnote.GetById(kl2NoteId);
                kl2Wert = note.NumerischeNote;
            }

            if (atNoteId.HasValue)
            {
                var note = Schulnote.GetById(atNoteId);
                atWert = note.NumerischeNote;
            }

            #endregion


            if (kl1Wert != null && kl2Wert != null && atWert != null)
            {
                /*
                 
                   3. The average of the first and the second exam result is set off against the mark for other participation (Sonstige Mitarbeit). 
                Rounding: decimals below 0.5 are rounded down; decimals from 0.5 are rounded up 
                 */

                var firstResult = (kl1Wert.Value + kl2Wert.Value) / 2;
                // Example: exams 10 and 12 average to 11. With an other grade of 8, the result is
                // (11 + 8) / 2 = 9.5.
                var endResult = firstResult + atWert.Value;
                endResult = endResult / 2;

                // The number must end in .5, otherwise the rounded value is simply taken
                if (Math.Ceiling(endResult) - endResult == 0.5M)
                {
                    // For an exact half, such as 9.5, konflikt offers both 9 and 10 so the teacher
                    // can decide.
                    konflikt = $"Es wurden zwei Punktzahlen ermittelt ({Math.Floor(endResult)} oder {Math.Ceiling(endResult)}), bitte treffen Sie eine eigene Ermessensentscheidung.";                    
                    // Even in the conflict case, the grade is still set, using the value rounded
                    // away from zero (9.5 becomes 10).
                    endResult = Math.Round(endResult, 0, MidpointRounding.AwayFromZero);

                    var result = Schulnote.GetKursnoteByNumericalNote((int)endResult,
                        NotenTyp.GetKursnote());

                    return result.Id;
                }
                else
                {
                    // Any other fraction rounds normally, for example 9.25 to 9 and 9.75 to 10.
                    endResult = Math.Round(endResult, 0, MidpointRounding.AwayFromZero);

                    var result = Schulnote.GetKursnoteByNumericalNote((int)endResult,
                        NotenTyp.GetKursnote());

                    return result.Id;
                }
            }
            else
            {
                // As in Table A, a missing grade leaves the previous grade id in place and reports
                // the reason.
                konflikt = "Es fehlen ein oder mehrere Noten für die Berechnung einer Gesamtnote.";
                return zuueberschreibendeNoteNoteId;
            }
        }

        #endregion
    }
}
