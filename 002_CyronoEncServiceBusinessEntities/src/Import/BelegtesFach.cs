/*
 * Holds one subject a pupil takes and compares it against incoming KursDatenType data: grade IDs,
 * extended exam grade IDs, course properties and absence counts. Each comparison method only reads
 * state and has no side effects, so they can be called in any order.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    public class BelegtesFach
    {
        /// <summary>
        /// Shared sentinel for "no subject". Both note checks compare against this exact instance
        /// by reference and return false for it.
        /// </summary>
        public static readonly BelegtesFach EmptyBelegtesFach = new BelegtesFach();

        public int ID { get; set; }

        public int? AbschlussSekIID { get; set; }

        public string AbschlussSekIKatalogSchluessel { get; set; }
        public int? FehlstundenGesamt { get; set; }
        public int? FehlstundenUnentschuldigt { get; set; }
        public int? AnzahlVerspaetungen { get; set; }
        public Kursnote Kursnote { get; set; }
        public Kursnote KursnoteKlausur1 { get; set; }
        public Kursnote KursnoteKlausur2 { get; set; }
        public Kursnote KursnoteAllgemeinerTeil { get; set; }
        public KursEigenschaft KursEigenschaft { get; set; }

        /// <summary>
        /// Reports a conflict only when both sides carry a grade ID and the IDs differ. For
        /// example, a local ID of 5 against an incoming 7 gives true, while a missing ID on either
        /// side gives false.
        /// </summary>
        public bool IsNoteConflict(KursDatenType kursDatenEnc)
        {
            if (this == EmptyBelegtesFach)
            {
                return false;
            }

            bool noteModified = false;
            if ((Kursnote != null) && (Kursnote.ID.HasValue) && (kursDatenEnc.NullableSchulnoteID.HasValue))
            {
                noteModified = Kursnote.ID != kursDatenEnc.NullableSchulnoteID.Value;
            }
            return noteModified;
        }

        /// <summary>
        /// Checks Klausur1, Klausur2 and the general part in that order and stops at the first
        /// differing pair. A pair counts only when both of its IDs are present.
        /// </summary>
        public bool IsErweiterteNoteConflict(KursDatenType kursDatenEnc)
        {
            if (this == EmptyBelegtesFach)
            {
                return false;
            }

            bool noteModified = false;
            if (!noteModified && (KursnoteKlausur1 != null) && (KursnoteKlausur1.ID.HasValue) && (kursDatenEnc.NullableKlausur1SchulnotenID.HasValue))
            {
                noteModified = KursnoteKlausur1.ID != kursDatenEnc.NullableKlausur1SchulnotenID.Value;
            }

            if (!noteModified && (KursnoteKlausur2 != null) && (KursnoteKlausur2.ID.HasValue) && (kursDatenEnc.NullableKlausur2SchulnotenID.HasValue))
            {
                noteModified = KursnoteKlausur2.ID != kursDatenEnc.NullableKlausur2SchulnotenID.Value;
            }
            if (!noteModified && (KursnoteAllgemeinerTeil != null) && (KursnoteAllgemeinerTeil.ID.HasValue) && (kursDatenEnc.NullableAllgTeilSchulnotenID.HasValue))
            {
                noteModified = KursnoteAllgemeinerTeil.ID != kursDatenEnc.NullableAllgTeilSchulnotenID.Value;
            }

            return noteModified;
        }

        /// <summary>
        /// Because || short-circuits, a null KursEigenschaft makes IsKursArtModified return true
        /// (null differs from any int), so the two checks that dereference KursEigenschaft directly
        /// are not reached.
        /// </summary>
        public bool IsKursEigenschaftModified(KursDatenType kursDatenEnc)
        {
            return IsKursArtModified(kursDatenEnc) || IsKursDifferenzierungModified(kursDatenEnc) || IsKursOptionModified(kursDatenEnc);
        }

        /// <summary>
        /// Requires KursEigenschaft to be non-null.
        /// </summary>
        public bool IsKursOptionModified(KursDatenType kursDatenEnc)
        {
            return KursEigenschaft.KursOptionID != kursDatenEnc.KursOptionID;
        }

        public bool IsKursArtModified(KursDatenType kursDatenEnc)
        {
            return KursEigenschaft?.KursArtID != kursDatenEnc.KursArtID;
        }

        public bool IsKursDifferenzierungModified(KursDatenType kursDatenEnc)
        {
            return KursEigenschaft.KursDifferenzierungID != kursDatenEnc.KursDifferenzierungID;
        }

        /// <summary>
        /// Uses lifted int? comparison: null equals null, but null against 0 counts as modified, as
        /// does 3 against 4 unexcused hours.
        /// </summary>
        public bool IsFehlzeitenModified(KursDatenType kursDatenEnc)
        {
            return FehlstundenGesamt != kursDatenEnc.NullableFehlstundenGesamt ||
                   FehlstundenUnentschuldigt != kursDatenEnc.NullableFehlstundenUnentschuldigt ||
                   AnzahlVerspaetungen != kursDatenEnc.NullableAnzahlVerspaetungen;
        }
    }
}
