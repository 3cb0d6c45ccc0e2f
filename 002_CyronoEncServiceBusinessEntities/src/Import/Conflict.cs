/*
 * Serializable record of one grade or course-property difference for a pupil and teacher, carrying
 * both sides' grade and course property. IsKurseigenschaftGeaendert recomputes the property
 * difference from the two KursEigenschaft objects. CompareTo lets lists of conflicts be sorted by
 * teacher, then by pupil.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    /// <summary>
    /// Datacontainer for all things to get intelligent information on the differences between cyrono and enc
    /// </summary>
    [Serializable]
    public class Conflict : IComparable
    {
        public Schueler Schueler { get; set; }
        public Lehrer Lehrer { get; set; }

        public Kursnote NoteEnc { get; set; }
        public Kursnote NoteCyrono { get; set; }

        public Boolean KursEigenschaftWurdeGeandert { get; set; }
        public KursEigenschaft KursEigenschaftCyrono { get; set; }
        public KursEigenschaft KursEigenschaftEnc { get; set; }
        public Boolean Solving { get; set; }

        public Boolean MitErweitertenNoten { get; set; }

        public int? AbschlussSekIID { get; set; }

        public string AbschlussSekIKatalogSchluessel { get; set; }
        public Boolean ResetAbschlussSekI { get; set; }

        /// <summary>
        /// Null-conditional access turns a missing side into null IDs. Both sides null yields
        /// false, and one side null yields true. Otherwise any differing option, differentiation or
        /// course type ID yields true.
        /// </summary>
        public Boolean IsKurseigenschaftGeaendert()
        {
            return
                        KursEigenschaftCyrono?.KursOptionID != KursEigenschaftEnc?.KursOptionID ||
                        KursEigenschaftCyrono?.KursDifferenzierungID != KursEigenschaftEnc?.KursDifferenzierungID ||
                        KursEigenschaftCyrono?.KursArtID != KursEigenschaftEnc?.KursArtID;
        }

        /// <summary>
        /// Orders by Lehrer.Kuerzel, then Nachname, then Vorname using String.Compare, which sorts
        /// null strings first. Both objects need Lehrer and Schueler set, and an argument that is
        /// not a Conflict fails the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            Conflict other = (Conflict)obj;

            int result = String.Compare(this.Lehrer.Kuerzel, other.Lehrer.Kuerzel);
            if (result == 0)
            {
                result = String.Compare(this.Schueler.Nachname, other.Schueler.Nachname);
                if (result == 0)
                {
                    result = String.Compare(this.Schueler.Vorname, other.Schueler.Vorname);
                }
            }

            return result;
        }
    }
}
