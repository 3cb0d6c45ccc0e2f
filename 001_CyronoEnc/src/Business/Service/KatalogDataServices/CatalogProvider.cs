/*
 * Reads catalogue settings through EncDataAccess.Instance.KatalogService and wraps them in small
 * helper objects. CatalogHelper carries a catalogue key: KursArt sets only the key, while
 * StufeSemesterArt stores the same string as both key and value. SchulnoteHelper pairs a grade id
 * with its numeric grade. Schulnote converts in both directions, from an id to a number and from a
 * number plus NotenTyp to an id. UnterschulformBildungskombination checks its Schulform string
 * against two configured short-name lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service.KatalogDataServices
{
    // Catalogue lookups. Every getter below asks EncDataAccess.Instance again, and nothing is
    // cached here.
    namespace Catalog
    {
        /// <summary>
        /// Holds one Schulform string and tests whether it appears in either of the two short-name
        /// lists the settings service returns.
        /// </summary>
        public class UnterschulformBildungskombination
        {
            /// <summary>
            /// Set only by the one-argument constructor or Create; the parameterless constructor
            /// leaves it null.
            /// </summary>
            public readonly string Schulform;

            /// <summary>
            /// With Schulform null, the Ist checks are true only if a returned list itself contains
            /// a null entry.
            /// </summary>
            public UnterschulformBildungskombination() { }
            public UnterschulformBildungskombination(string schulform) {
                this.Schulform = schulform;
            }


            public static UnterschulformBildungskombination Create(string schulform) {
                return new UnterschulformBildungskombination(schulform);
            }

            

        /// <summary>
        /// Gets the NotenBerechSekII ISS.
        /// </summary>
        /// <value>The NotenBerechSekII ISS.</value>
            public IEnumerable<string> NotenBerechSekIIISS {
                get { return EncDataAccess.Instance.KatalogService.SystemeinstellungService.UsfBk_GetNotenBerechSekII_IssKurzbezeichnung(); }
	        }
        
            /// <summary>
            /// Gets the NotenBerechSekII GYM.
            /// </summary>
            /// <value>The NotenBerechSekII GYM.</value>
            public IEnumerable<string> NotenBerechSekIIGym {
                get { return EncDataAccess.Instance.KatalogService.SystemeinstellungService.UsfBk_GetNotenBerechSekII_GymKurzbezeichnung(); }
	        }

            /// <summary>
            /// Contains uses default string equality, so it is case-sensitive: Schulform "ISS"
            /// matches an entry "ISS" but not "iss".
            /// </summary>
            internal bool IstNotenBerechSekIIISS()
            {
                return NotenBerechSekIIISS.Contains(this.Schulform);
            }

            internal bool IstNotenBerechSekIIGym()
            {
                return NotenBerechSekIIGym.Contains(this.Schulform);
            }
        }


    #region Helper classes

    /// <summary>
    /// KatalogWert stays null unless a getter sets it; only StufeSemesterArt fills it.
    /// </summary>
    internal class CatalogHelper
    {
        public string KatalogSchluessel;
        public string KatalogWert;
    }

    #endregion

    #region Kursart

    /// <summary>
    /// Each getter wraps one settings string as KatalogSchluessel and leaves KatalogWert null.
    /// </summary>
    internal class KursArt
    {
        #region Getter

        internal static CatalogHelper GetLeistungskurs()
        {
            return new CatalogHelper { KatalogSchluessel = EncDataAccess.Instance.KatalogService.SystemeinstellungService.KursArtGetLeistungskurs() };
        }

        internal static CatalogHelper GetGrundkurs()
        {
            return new CatalogHelper { KatalogSchluessel =EncDataAccess.Instance.KatalogService.SystemeinstellungService.KursArtGetGrundkurs() };
        }

        internal static CatalogHelper GetZusatzkurs()
        {
            return new CatalogHelper { KatalogSchluessel = EncDataAccess.Instance.KatalogService.SystemeinstellungService.KursArtGetZusatzkurs()};
        }

        #endregion 

    }

    #endregion

    #region Schulnote

    /// <summary>
    /// Both fields are nullable; Schulnote.GetById leaves NumerischeNote null when no numeric grade
    /// can be found.
    /// </summary>
    internal class SchulnoteHelper
    {
        public int? NumerischeNote;
        public int? Id;
    }

    internal class Schulnote
    {
        #region Getter

        /// <summary>
        /// Gets the Schulnote by id.
        /// </summary>
        /// <param name="noteId">The note id.</param>
        /// <returns></returns>
        internal static SchulnoteHelper GetById(int? noteId)
        {
            int? numerischeNote = null;
            // A null id skips the lookup, so the result has both Id and NumerischeNote null.
            if (noteId != null)
            {
                IEnumerable<SchulnotenType> schulnoten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems(noteId.Value);
                int wert;
                // Only the first returned item is parsed. A Note of "05" gives 5, while a
                // non-numeric Note leaves NumerischeNote null and Id still set.
                if (schulnoten != null && schulnoten.Any() && Int32.TryParse(schulnoten.FirstOrDefault().Note, out wert))
                {
                    numerischeNote = wert;
                }
            }
            return new SchulnoteHelper
            {
                Id = noteId,
                NumerischeNote = numerischeNote
            };
        }

        /// <summary>
        /// Gets the kursnote by numerical note.
        /// </summary>
        /// <param name="note">The note.</param>
        /// <param name="notenTyp">The noten typ.</param>
        /// <returns></returns>
        internal static SchulnoteHelper GetKursnoteByNumericalNote(int note, NotenTyp notenTyp)
        {
            // The note is formatted with at least two digits, so 5 becomes "05" and 12 stays "12".
            // A catalogue note stored as "5" would not match. The filter also requires the given
            // NotenTyp id.
            IEnumerable<SchulnotenType> keys = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems()
                .Where(x => x.NotenTypID == notenTyp.Id && x.Note == String.Format("{0:00}", note));

            // First throws InvalidOperationException when no item matches. NumerischeNote is the
            // input value, not re-read from the catalogue.
            return new SchulnoteHelper {
                Id = keys.First().SchulnotenID, 
                NumerischeNote = note };
        }

        #endregion
    }

    internal class NotenTyp
    {
        public int Id;

        /// <summary>
        /// Returns a type whose Id is CyronoConstants.NOTEN_TYP_PUNKTE, for use as the filter in
        /// GetKursnoteByNumericalNote.
        /// </summary>
        public static NotenTyp GetKursnote() { return new NotenTyp() { Id = CyronoConstants.NOTEN_TYP_PUNKTE }; }
    }
    #endregion

    #region Stufe Semester_Art

    /// <summary>
    /// Each getter reads one settings string and stores it as both key and value, so the two fields
    /// are always equal here.
    /// </summary>
    internal class StufeSemesterArt
    {
        internal static CatalogHelper GetStufe_11_1()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get11_1();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }

        internal static CatalogHelper GetStufe_11_2()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get11_2();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }

        internal static CatalogHelper GetStufe_12_1()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get12_1();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }

        internal static CatalogHelper GetStufe_12_2()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get12_2();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }


        internal static CatalogHelper GetStufe_13_1()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get13_1();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }

        internal static CatalogHelper GetStufe_13_2()
        {
            string key = EncDataAccess.Instance.KatalogService.SystemeinstellungService.StufeSemsterArt_Get13_2();
            return new CatalogHelper { KatalogSchluessel = key, KatalogWert = key };
        }
    }
    #endregion

    }
}
