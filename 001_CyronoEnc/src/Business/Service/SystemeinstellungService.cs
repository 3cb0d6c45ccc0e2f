/*
 * Reads system settings from the catalog export by path key. Each row pairs a `Pfad` with a
 * `WertText` or a `WertId`, and the typed getters look up fixed paths. Paths with several values
 * return sequences. Single-value getters take the first match and fall back to null text or id 0
 * when the path is missing. The data comes from `_katalogData`, held by `KatalogDataServiceBase`.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class SystemeinstellungService : KatalogDataServiceBase
    {
        public SystemeinstellungService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        { }

        private const string PfadNotenBerechSekIIGym = "cyrono.katalog.unterschulformbildungskombination.notenberechsekiigym";
        private const string PfadNotenBerechSekIIIss = "cyrono.katalog.unterschulformbildungskombination.notenberechsekiiiss";
        private const string PfadStufeSemesterArt_12_1 = "cyrono.katalog.stufesemesterart.stufe_12_1";
        private const string PfadStufeSemesterArt_12_2 = "cyrono.katalog.stufesemesterart.stufe_12_2";
        private const string PfadStufeSemesterArt_13_1 = "cyrono.katalog.stufesemesterart.stufe_13_1";
        private const string PfadStufeSemesterArt_13_2 = "cyrono.katalog.stufesemesterart.stufe_13_2";
        private const string PfadStufeSemesterArt_11_2 = "cyrono.katalog.stufesemesterart.stufe_11_2";
        private const string PfadStufeSemesterArt_11_1 = "cyrono.katalog.stufesemesterart.stufe_11_1";
        private const string PfadKursartGrundkurs = "cyrono.katalog.kursart.grundkurs";
        private const string PfadKursartLeistungskurs = "cyrono.katalog.kursart.leistungskurs";
        private const string PfadKursartZusatzkurs = "cyrono.katalog.kursart.zusatzunterrichtkurs";
        private const string PfadFachIdMathe = "cyrono.katalog.fach.mathematik";
        private const string PfadFachIdDeutsch = "cyrono.katalog.fach.deutsch";
        /// <summary>
        /// Paths are compared case-sensitively, so the capital F here must match the stored `Pfad`
        /// exactly.
        /// </summary>
        private const string PfadFaecherGruppeFremdsprachen = "cyrono.katalog.Faechergruppe.Fremdsprachen";
        private const string PfadAbschlusstendenzEbbr = "cyrono.katalog.abschlusstendenz.ebbrtendenz";
        private const string PfadAbschlusstendenzMsa = "cyrono.katalog.abschlusstendenz.msatendenz";
        private const string PfadAbschlusstendenzEbbrGym = "cyrono.katalog.abschlusstendenz.ebbrgymtendenz";
        private const string PfadAbschlusstendenzMsaGym = "cyrono.katalog.abschlusstendenz.msagymtendenz";
        private const string PfadAbschlusstendenzGwBBR = "cyrono.katalog.abschlusstendenz.bbrgwbbrtendenz";
        private const string PfadAbschlusstendenzBOA = "cyrono.katalog.abschlusstendenz.bbrboatendenz";
        private const string PfadPruefungsfachP1 = "cyrono.katalog.pruefungsfach.p1";
        private const string PfadPruefungsfachP2 = "cyrono.katalog.pruefungsfach.p2";
        private const string PfadPruefungsfachP3 = "cyrono.katalog.pruefungsfach.p3";
        private const string PfadPruefungsfachP4 = "cyrono.katalog.pruefungsfach.p4";
        private const string PfadPruefungsfachP5 = "cyrono.katalog.pruefungsfach.p5";
        private const string PfadPruefungsartKeineintrag = "cyrono.katalog.pruefungsart.keineintrag";
        private const string PfadPruefungsartPraesentation = "cyrono.katalog.pruefungsart.praesentation";
        private const string PfadPruefungsartFremdsprache = "cyrono.katalog.pruefungsart.fremdsprache";


        /// <summary>
        /// Missing settings data gives an empty sequence instead of an error. `ToList` takes a
        /// fresh snapshot on every call.
        /// </summary>
        private IEnumerable<SystemeinstellungType> GetItems()
        {
            if (_katalogData.Systemeinstellung == null)
                return Enumerable.Empty<SystemeinstellungType>();
            return _katalogData.Systemeinstellung.ToList();
        }

        /// <summary>
        /// Filters by exact `Pfad` and returns every matching `WertText`, possibly none or several.
        /// The query is lazy and runs only when enumerated.
        /// </summary>
        public IEnumerable<string> GetWertTextByPfad(string pfad)
        {
            return GetItems().Where(x => x.Pfad == pfad).Select(x => x.WertText);
        }

        /// <summary>
        /// Same filter as `GetWertTextByPfad`, but it projects `WertId`.
        /// </summary>
        public IEnumerable<int> GetWertIdByPfad(string pfad)
        {
            return GetItems().Where(x => x.Pfad == pfad).Select(x => x.WertId);
        }

        /// <summary>
        /// Returns null when the path is absent, and the first value when it occurs more than once.
        /// </summary>
        private string GetOneWertTextByPfad(string pfad)
        {
            return GetWertTextByPfad(pfad).FirstOrDefault();
        }

        /// <summary>
        /// Returns 0 when the path is absent, so callers cannot tell a missing setting from a
        /// stored id 0.
        /// </summary>
        private int GetOneWertIdByPfad(string pfad)
        {
            return GetWertIdByPfad(pfad).FirstOrDefault();
        }

        /// <summary>
        /// May return several combination short names or none, so callers should test membership
        /// rather than take one value.
        /// </summary>
        public IEnumerable<string> UsfBk_GetNotenBerechSekII_GymKurzbezeichnung()
        {
            return GetWertTextByPfad(PfadNotenBerechSekIIGym);
        }

        public IEnumerable<string> UsfBk_GetNotenBerechSekII_IssKurzbezeichnung()
        {
            return GetWertTextByPfad(PfadNotenBerechSekIIIss);
        }

        /// <summary>
        /// Like the other semester and course-type getters, this returns null when the setting is
        /// missing.
        /// </summary>
        public string StufeSemsterArt_Get11_1()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_11_1);
        }

        public string StufeSemsterArt_Get11_2()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_11_2);
        }

        public string StufeSemsterArt_Get12_1()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_12_1);
        }

        public string StufeSemsterArt_Get12_2()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_12_2);
        }

        public string StufeSemsterArt_Get13_1()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_13_1);
        }

        public string StufeSemsterArt_Get13_2()
        {
            return GetOneWertTextByPfad(PfadStufeSemesterArt_13_2);
        }

        public string KursArtGetGrundkurs()
        {
            return GetOneWertTextByPfad(PfadKursartGrundkurs);
        }

        public string KursArtGetZusatzkurs()

        {
            return GetOneWertTextByPfad(PfadKursartZusatzkurs);
        }

        public string KursArtGetLeistungskurs()
        {
            return GetOneWertTextByPfad(PfadKursartLeistungskurs);
        }

        /// <summary>
        /// Like every single-id getter here, this returns 0 when the setting is missing.
        /// </summary>
        public int FachId_GetDeutsch()
        {
            return GetOneWertIdByPfad(PfadFachIdDeutsch);
        }

        public int FachId_GetMathe()
        {
            return GetOneWertIdByPfad(PfadFachIdMathe);
        }

        /// <summary>
        /// Returns all ids stored under the foreign-language group path, which may be none.
        /// </summary>
        public IEnumerable<int> FachIds_FaechergruppeFremdsprachen()
        {
            return GetWertIdByPfad(PfadFaecherGruppeFremdsprachen);
        }

        /// <summary>
        /// Always yields exactly four ids in the order Ebbr, EbbrGym, Msa, MsaGym, with 0 for any
        /// missing path. The lookups run only as the sequence is enumerated.
        /// </summary>
        public IEnumerable<int> AbschlussTendenzenMsaEbbr()
        {
            yield return GetOneWertIdByPfad(PfadAbschlusstendenzEbbr);
            yield return GetOneWertIdByPfad(PfadAbschlusstendenzEbbrGym);
            yield return GetOneWertIdByPfad(PfadAbschlusstendenzMsa);
            yield return GetOneWertIdByPfad(PfadAbschlusstendenzMsaGym);
        }

        /// <summary>
        /// Yields every BOA id first, then every GwBBR id. Either group may be empty, and
        /// duplicates are kept.
        /// </summary>
        public IEnumerable<int> AbschlussTendenzenBoaGwBBR()
        {
            var boa = GetWertIdByPfad(PfadAbschlusstendenzBOA);
            foreach (var item in boa)
            {
                yield return item;
            }
            var gwBBR = GetWertIdByPfad(PfadAbschlusstendenzGwBBR);
            foreach (var item in gwBBR)
            {
                yield return item;
            }
        }

        /// <summary>
        /// The five `Pruefungsfach` getters each read one fixed path and return 0 when it is
        /// missing.
        /// </summary>
        public int GetPruefungsfach_P1_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsfachP1);
        }

        public int GetPruefungsfach_P2_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsfachP2);
        }

        public int GetPruefungsfach_P3_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsfachP3);
        }

        public int GetPruefungsfach_P4_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsfachP4);
        }

        public int GetPruefungsfach_P5_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsfachP5);
        }

        /// <summary>
        /// The three `Pruefungsart` getters follow the same single-id lookup, with 0 as the
        /// fallback.
        /// </summary>
        public int GetPruefungsart_Fremdsprache_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsartFremdsprache);
        }

        public int GetPruefungsart_Keineintrag_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsartKeineintrag);
        }

        public int GetPruefungsart_Praesentation_Id()
        {
            return GetOneWertIdByPfad(PfadPruefungsartPraesentation);
        }
    }
}
