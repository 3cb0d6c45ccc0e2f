/*
 * Builds display strings joined with " - ". Both student methods produce the same text: the
 * display name, plus SchulformStufeKlasseInfoText when that text is not empty. The course method
 * looks a course up by ID and joins its subject name with two designations, using "ÜG" for either
 * designation when it is empty.
 */
using System.Text;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Entities;

namespace Cyrono.Enc.Client.v2.Helpers
{
    public class TextProvider
    {
        private static string separator = " - ";
        
        public static string GetSchuelerTooltipString(SchuelerViewModel schueler)
        {
            var stb = new StringBuilder();
            stb.Append(schueler.Model.DisplayText);

            var schuelerInfoText = schueler.SchulformStufeKlasseInfoText;
            // The info text is assumed non-null. An empty one adds neither separator nor text,
            // leaving just the display name.
            if (schuelerInfoText.Length > 0)
            {
                stb.Append(separator);
                stb.Append(schuelerInfoText);
            }

            return stb.ToString();

        }
        
        public static string GetSchuelerInfoText(SchuelerViewModel schueler)
        {
            var stb = new StringBuilder();
            stb.Append(schueler.Model.DisplayText);

            var schuelerInfoText = schueler.SchulformStufeKlasseInfoText;
            if (schuelerInfoText.Length > 0)
            {
                stb.Append(separator);
                stb.Append(schuelerInfoText);
            }

            return stb.ToString();
        }
        
        public static string GetKursInfoText(int kursId)
        {
            // Example: Fachbezeichnung "Mathematik", an empty UsfbkDesKursesBezeichnung and
            // StufeSemesterDesKursesBezeichnung "Q1" give "Mathematik - ÜG - Q1". An empty
            // Fachbezeichnung gives "ÜG - Q1", because the first separator is skipped.
            var kurs = EncDataAccess.Instance.CurrentUserDataService.KurseService.GetItem(kursId);
            var stb = new StringBuilder();
            stb.Append(kurs.Fachbezeichnung);
            var usfbkDesKursesBezeichnung = string.IsNullOrEmpty(kurs.UsfbkDesKursesBezeichnung) ? "ÜG" : kurs.UsfbkDesKursesBezeichnung;
            if (stb.Length > 0)
            {
                stb.Append(separator);
            }
            stb.Append(usfbkDesKursesBezeichnung);
            var stufeSemesterDesKursesBezeichnung = string.IsNullOrEmpty(kurs.StufeSemesterDesKursesBezeichnung) ? "ÜG" : kurs.StufeSemesterDesKursesBezeichnung; 
            if (stb.Length > 0)
            {
                stb.Append(separator);
            }
            stb.Append(stufeSemesterDesKursesBezeichnung);          
            return stb.ToString();
        }
    }
}
