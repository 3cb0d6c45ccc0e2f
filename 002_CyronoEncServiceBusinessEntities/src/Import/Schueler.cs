/*
 * Serializable pupil transfer object that extends Person with an ID and a course short code.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    /// <summary>
    /// Dataobject for transfering a student.
    /// </summary>
    [Serializable]
    public class Schueler : Person
    {
        private int mSchuelerId;
        private String mKursKuerzel;

        public int SchuelerID
        {
            get
            {
                return this.mSchuelerId;
            }
            set
            {
                this.mSchuelerId = value;
            }
        }

        public String KursKuerzel
        {
            get
            {
                return this.mKursKuerzel;
            }
            set
            {
                this.mKursKuerzel = value;
            }
        }

        /// <summary>
        /// Builds "Nachname, Vorname", for example "Meier, Anna". Null parts become empty strings,
        /// giving ", Anna" when Nachname is null.
        /// </summary>
        public string FullName
        {
            get
            {
                return Nachname + ", " + Vorname;
            }
        }
    }
}
