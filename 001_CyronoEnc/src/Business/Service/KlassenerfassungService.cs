/*
 * Builds the list of classes for the logged-in user. It takes the students whose class-teacher
 * abbreviation equals `EncDataAccess.Instance.UserLogin` and yields one `Klasse` per distinct
 * `KlasseID`. Each `Klasse` gets a long label made from the student's Usfbk and Stufe fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business.Model;
using Cyrono.Enc.Business.Service.KatalogDataServices.Catalog;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KlassenerfassungService
    {
        public KlassenerfassungService()
        {
        }

        public const int KEINE_NOTE_PUNKTE = 31;
        public const int KEINE_NOTE_SCHULNOTEN = 26;

        public const int NOTENTYP_PUNKTE = 3;
        public const int NOTENTYP_SCHULNOTEN = 2;



        /// <summary>
        /// Runs as a lazy iterator, so the student query runs only when the result is enumerated,
        /// and runs again on each enumeration.
        /// </summary>
        public IEnumerable<Klasse> GetKatalogKlassen()
        {
            var ids = new List<int>();
            var items = EncDataAccess.Instance.SchuelerService.GetSchuelerByLehrerKuerzel(EncDataAccess.Instance.UserLogin);
            foreach (var item in items)
            {
                // Students without a `KlasseID` are skipped entirely.
                if (item.KlasseID.HasValue)
                {
                    var klasseId = item.KlasseID.Value;
                    var klasseBezeichnung = item.KlasseBezeichnung;

                    var usfbk = item.UsfbkBezeichnungKlasse;
                    var stufe = item.StufeSemesterBezeichnungKlasse;

                    // Usfbk "A" with Stufe "B" gives "A - B". An empty or null Usfbk gives just
                    // the Stufe, because concatenating null adds nothing.
                    var klasseBezeichnungLang = usfbk + (string.IsNullOrEmpty(usfbk) ? string.Empty : " - ") + stufe;

                    // The first student seen for a class supplies its labels, and later students
                    // of the same class are ignored.
                    if (ids.Contains(klasseId) == false)
                    {
                        yield return new Klasse { KlasseId = klasseId, KlasseBezeichnung = klasseBezeichnung, KlasseBezeichnungLang = klasseBezeichnungLang };
                        ids.Add(klasseId);
                    }
                }
            }
        }
    }
}
