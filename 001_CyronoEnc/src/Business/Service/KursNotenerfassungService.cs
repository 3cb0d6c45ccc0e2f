/*
 * Answers grading questions for the students of a course. It checks whether any student is graded
 * per course and whether all such grades are entered. It checks whether grading, course
 * differentiation or the course option is locked. It also checks whether SekII automatic
 * calculation or the second LK exam grade applies. Student records come from the
 * `EncDataAccess.Instance` singleton, and course rows and lock rows come from the services passed
 * to the constructor. The Tabelle A/B checks and calculations are handed to a
 * `SekIINotenBerechnungsService` that the constructor creates itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business.Service.KatalogDataServices.Catalog;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KursNotenerfassungService
    {
        /// <summary>
        /// IstKursDifferenzierungGesperrt compares the student's UsfbkBezeichnung against these
        /// entries, ignoring case.
        /// </summary>
        internal static readonly string[] UsfBkKuerzelKursdifferenzierungAnzeige =
        {
            "ISS_SEK_I", "GSS_SEK_I",
            "SESB_SEK_I_ISS",
            "SSF_SEK_I_Sehen", "SSF_SEK_I_Hören", "SSF_SEK_I_Lernen", "SSF_SEK_I_KumE", "SSF_SEK_I_Sprache", "SSF_SEK_I_AuB",
            "WS_SEK_I",
        };

        /// <summary>
        /// Reads course rows through `EncDataAccess.Instance.CurrentUserDataService`, not through
        /// the injected `_kursDatenService`. Stops at the first student whose
        /// `NotenerfassungKursweise` is true. An empty course gives false.
        /// </summary>
        public bool HasKursKursweiseSchueler(int kursId)
        {
            var items = EncDataAccess.Instance.CurrentUserDataService.KursDatenService.GetItems(kursId);
            var ret = false;
            foreach (var item in items)
            {
                var inputTyp = EncDataAccess.Instance.SchuelerService.GetSchuelerById(item.SchuelerID).NotenerfassungKursweise;
                if (inputTyp == true)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Created in the constructor, not injected, so the Tabelle A/B methods always use this own
        /// instance.
        /// </summary>
        private readonly SekIINotenBerechnungsService _sekIINotenBerechnungsService;
        private readonly KursDatenService _kursDatenService;
        /// <summary>
        /// Consulted by `IstBenotungGesperrt`, which `IsKurseKomplett` calls for every student
        /// graded per course.
        /// </summary>
        private readonly StufeSemesterKursArtBenotungGesperrtService _stufeSemesterKursArtBenotungGesperrtService;


        public KursNotenerfassungService(KursDatenService kursDatenService, StufeSemesterKursArtBenotungGesperrtService semesterKursArtBenotungGesperrtService)
        {
            _kursDatenService = kursDatenService;
            _stufeSemesterKursArtBenotungGesperrtService = semesterKursArtBenotungGesperrtService;
            _sekIINotenBerechnungsService = new SekIINotenBerechnungsService();
        }

        /// <summary>
        /// Starts at true and turns false at the first student who is graded per course, not locked
        /// by `IstBenotungGesperrt`, and still has no `SchulnoteID`. Students graded otherwise and
        /// locked students never make the course incomplete. An empty course counts as complete.
        /// </summary>
        public bool IsKurseKomplett(int kursId)
        {
            var items = _kursDatenService.GetItems(kursId);
            var ret = true;
            foreach (var item in items)
            {
                var inputTyp = EncDataAccess.Instance.SchuelerService.GetSchuelerById(item.SchuelerID).NotenerfassungKursweise;
                if (inputTyp == true && !IstBenotungGesperrt(item))
                {
                    if (item.SchulnoteID == null)
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Grading is locked when at least one lock row exists for the student's `StufeSemesterID`
        /// combined with the course's `KursArtID`. A null result from the lookup counts as not
        /// locked.
        /// </summary>
        public bool IstBenotungGesperrt(KursDatenType kurs)
        {
            var schueler = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kurs.SchuelerID);
            var items = _stufeSemesterKursArtBenotungGesperrtService.GetItems(schueler.StufeSemesterID, kurs.KursArtID);
            if (items == null)
                return false;

            return items.Any();
        }

        /// <summary>
        /// Returns true (locked) when the student's combination is not in the list, whatever its
        /// case. That includes a null name.
        /// </summary>
        public bool IstKursDifferenzierungGesperrt(KursDatenType kurs)
        {
            var schueler = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kurs.SchuelerID);
            return !UsfBkKuerzelKursdifferenzierungAnzeige.Contains(schueler.UsfbkBezeichnung, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Locked only when an option with the course's `KursOptionID` exists and its
        /// `IstSchuelerKursZuordnung` is false. An unknown option id makes `kursoption` null, the
        /// comparison gives false, and so the option is not locked.
        /// </summary>
        public bool IstKursoptionGesperrt(KursDatenType kurs)
        {
            var kursoption = EncDataAccess.Instance.KatalogService.KursOptionService.GetItems()
                .FirstOrDefault(x => x.KursOptionID == kurs.KursOptionID);
            return kursoption?.IstSchuelerKursZuordnung == false;
        }

        public bool IstSekII(KursDatenType kurs)
        {
            var schueler = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kurs.SchuelerID);
            return schueler.IstSekII;
        }

        /// <summary>
        /// Three gates must all pass: the student is SekII, the course type is Grundkurs,
        /// Leistungskurs or Zusatzkurs, and the student's semester is in the set for their
        /// combination. The combination is built from `UsfbkBezeichnung`. Gym is tested first, so a
        /// combination that is both Gym and ISS only gets the Gym set. For example, an ISS student
        /// in 13_1 gives true, while a Gym student in 13_1 gives false.
        /// </summary>
        public bool CanAutomatischeBerechnungNote(KursDatenType kurs)
        {
            if (IstSekII(kurs) == false)
                return false;

            var kursarten = new[]
                                {
                                    Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.KursArt.GetGrundkurs().KatalogSchluessel,
                                    Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.KursArt.GetLeistungskurs().KatalogSchluessel,
                                    Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.KursArt.GetZusatzkurs().KatalogSchluessel
                                };

            var kursart = EncDataAccess.Instance.KatalogService.KursArtService.GetItem(kurs.KursArtID);
            // Catalog keys are compared with the ordinal string equality of `Contains`, so the
            // match is case-sensitive.
            if (kursarten.Contains(kursart.KatalogSchluessel) == false)
                return false;

            var schueler = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kurs.SchuelerID);

            var usfBk =
                Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.UnterschulformBildungskombination.Create(
                    schueler.UsfbkBezeichnung);

            if (usfBk.IstNotenBerechSekIIGym())
            {
                var notenGymBerechSekII = new[]
                                          {
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_11_1().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_11_2().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_1().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_2().KatalogSchluessel
                                          };

                // The student's `StufeSemesterBezeichnung` is compared directly with the catalog
                // keys 11_1 to 12_2.
                if (notenGymBerechSekII.Contains(schueler.StufeSemesterBezeichnung))
                    return true;
            }
            else if (usfBk.IstNotenBerechSekIIISS())
            {
                var notenIssBerechSekII = new[]
                                          {
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_1().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_2().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_13_1().KatalogSchluessel,
                                              Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_13_2().KatalogSchluessel
                                          };

                // For ISS the window is shifted one year later, to 12_1 to 13_2.
                if (notenIssBerechSekII.Contains(schueler.StufeSemesterBezeichnung))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Only Leistungskurs courses qualify. Unlike `CanAutomatischeBerechnungNote`, the
        /// combination comes from `OffUsfBkName`, and both the Gym and the ISS test can apply. The
        /// final semester is left out of each set: a Gym LK student in 12_2 gives false, and one in
        /// 12_1 gives true.
        /// </summary>
        public bool CanEditErweiterteNoteKLausur2(KursDatenType kurs)
        {
            var schueler = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kurs.SchuelerID);

            var usfBk =
                Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.UnterschulformBildungskombination.Create(
                    schueler.OffUsfBkName);

            var kursart = EncDataAccess.Instance.KatalogService.KursArtService.GetItem(kurs.KursArtID);

            // An unknown `KursArtID` gives a null key here, so the course does not count as LK and
            // the method returns false.
            var kAtKuerzel = kursart?.KatalogSchluessel;

            var isKursArtLK = kAtKuerzel == Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.KursArt.GetLeistungskurs().KatalogSchluessel;

            var notenGymBerechSekII = new[]
                                      {
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_1().KatalogSchluessel,
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_11_2().KatalogSchluessel,
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_11_1().KatalogSchluessel,
                                      };

            var notenIssBerechSekII = new[]
                                      {
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_13_1().KatalogSchluessel,
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_2().KatalogSchluessel,
                                          Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.StufeSemesterArt.GetStufe_12_1().KatalogSchluessel,
                                      };

            if (isKursArtLK)
            {
                if (usfBk.IstNotenBerechSekIIGym() && notenGymBerechSekII.Contains(schueler.StufeSemesterBezeichnung))
                {
                    return true;
                }
                if (usfBk.IstNotenBerechSekIIISS() && notenIssBerechSekII.Contains(schueler.StufeSemesterBezeichnung))
                {
                    return true;
                }
            }

            return false;
        }

        public IEnumerable<KursDatenType> GetKursdaten(int kursId)
        {
            return _kursDatenService.GetItems(kursId);
        }

        /// <summary>
        /// Turns the `schulform` string into a combination object and leaves the decision to the
        /// calculation service. `CanApplyToTabelleB` works the same way.
        /// </summary>
        public bool CanApplyToTabelleA(string schulform, string stufeSemster, string kursart)
        {
            var hjSchulform = Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.UnterschulformBildungskombination.Create(schulform);
            return _sekIINotenBerechnungsService.ApplyToTabelleA(hjSchulform, stufeSemster, kursart);
        }

        public bool CanApplyToTabelleB(string schulform, string stufeSemster, string kursart)
        {
            var hjSchulform = Cyrono.Enc.Business.Service.KatalogDataServices.Catalog.UnterschulformBildungskombination.Create(schulform);
            return _sekIINotenBerechnungsService.ApplyToTabelleB(hjSchulform, stufeSemster, kursart);
        }

        /// <summary>
        /// `konflikt` is set to "" first, but the delegate must assign its own `out` parameter, so
        /// the caller receives the value the delegate sets.
        /// </summary>
        public int? BerechneNoteTabelleA(int? zuueberschreibendeNote, int? k1Note, int? atNote, out string konflikt)
        {
            konflikt = "";
            return _sekIINotenBerechnungsService.BerechneNoteTabelleA(zuueberschreibendeNote, k1Note, atNote, out konflikt);
        }

        /// <summary>
        /// Works like `BerechneNoteTabelleA` and additionally passes the second exam grade
        /// `kl2Note`.
        /// </summary>
        public int? BerechneNoteTabelleB(int? zuueberschreibendeNote, int? k1Note, int? kl2Note, int? atNote, out string konflikt)
        {
            konflikt = "";
            return _sekIINotenBerechnungsService.BerechneNoteTabelleB(zuueberschreibendeNote, k1Note, kl2Note, atNote, out konflikt);
        }

    }
}
