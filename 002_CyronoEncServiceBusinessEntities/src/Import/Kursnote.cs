/*
 * Serializable grade for one pupil course assignment, with IDs for the overall grade, two exams
 * and a general part. From fills only the IDs and the login. The display texts Note, Bezeichnung
 * and the exam notes are filled in later from the grade catalog by XmlContent.GetSchulnote and
 * SetZusatzNoten.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class Kursnote
    {
        /// <summary>
        /// IsKeineNote treats these two IDs the same as an absent ID.
        /// </summary>
        private static readonly int KEINE_SCHULNOTE_ID = 26;
        private static readonly int KEINE_KURSNOTE_ID = 31;

        public int? ID { get; set; }
        public int SchuelerKursZuordnungsID { get; set; }
        public String Bezeichnung { get; set; }
        public String Note { get; set; }

        public int? Klausur1NoteID { get; set; }
        public String Klausur1Note { get; set; }
        public int? Klausur2NoteID { get; set; }
        public String Klausur2Note { get; set; }

        public int? AllgTeilNoteID { get; set; }
        public String AllgTeilNote { get; set; }

        /// <summary>
        /// Joins Note and Bezeichnung, and null parts become empty strings in the concatenation.
        /// </summary>
        public override String ToString()
        {
            return Note + " - " + Bezeichnung;
        }

        public Boolean IsKeineNote()
        {
            return IsKeineNote(ID);
        }

        /// <summary>
        /// Returns true for null, 26 or 31; any other value, such as 27, returns false.
        /// </summary>
        public static Boolean IsKeineNote(int? noteId)
        {
            return !noteId.HasValue || noteId.Value == KEINE_SCHULNOTE_ID || noteId.Value == KEINE_KURSNOTE_ID;
        }

        public String Login { get; set; }

        public static Kursnote From(KursDatenType kursDatenType)
        {
            return new Kursnote()
            {
                ID = kursDatenType.SchulnoteID,
                SchuelerKursZuordnungsID = kursDatenType.SchuelerKursZuordnungID,
                Login = kursDatenType.Login,
                Klausur1NoteID = kursDatenType.Klausur1SchulnotenID,
                Klausur2NoteID = kursDatenType.Klausur2SchulnotenID,
                AllgTeilNoteID = kursDatenType.AllgTeilSchulnotenID
            };
        }
    }
}
