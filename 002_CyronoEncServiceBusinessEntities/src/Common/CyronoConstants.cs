namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class CyronoConstants
    {

        /// <summary>
        /// Liste von StufeSemesterIDs (Kombination Stufe & Semester) die zu NDHS
        /// gehören. Da weder StufeSemester-Tabelle noch StufeID in der EncConfiguration
        /// nicht für NDHS verwendet wird, prüfen wir anhand von StufeSemesterID.
        /// </summary>
        public static readonly IList<int> STUFE_SEMESTER_ID_NDHS_LIST = new List<int>();

        private const int STUFE_SEMESTER_ID_NDHS_HJ1 = -1;
        private const int STUFE_SEMESTER_ID_NDHS_HJ2 = -1;

        /// <summary>
        /// NotentypID für Punkte im Halbjahreszeugnis/Zehnerpunkte.
        /// </summary>
        public const int NOTEN_TYP_PUNKTE = 3;

        /// <summary>
        /// NotentypID für Noten im Halbjahreszeugnis/Zehnerpunkte.
        /// </summary>
        public const int NOTEN_TYP_NOTEN = 2;

        /// <summary>
        /// NotentypID für Kopfnoten.
        /// </summary>
        public const int NOTEN_TYP_KOPFNOTEN = 8;

        /// <summary>
        /// Notendefiniton mit Indikatoren
        /// </summary>
        public const int NOTEN_DEFINITION_INDIKATOREN = 5;

        /// <summary>
        /// Used as a NotendefinitionID, in the same value range as the other NOTEN_DEFINITION
        /// constants.
        /// </summary>
        public const int NOTEN_DEFINITION_INDIKATOREN_ERWEITERT = 8;

        /// <summary>
        /// Schluessel Beurteilung mit verbalen Beurteilungen.
        /// </summary>
        public const int NOTEN_DEFINITION_VERBAL = 7;

        /// <summary>
        /// Indikatoren
        /// </summary>
        public const int BEURTEILUNGSART_INDIKATOREN = 1;
        /// <summary>
        /// Nur Noten
        /// </summary>
        public const int BEURTEILUNGSART_NOTEN = 2;

        /// <summary>
        ///  Notenstufen mit Klarschrift und Punkten
        /// </summary>
        public const int BEURTEILUNGSART_PUNKTE = 3;

        /// <summary>
        /// Array mit Schulnoten für nicht erbrachte Noten.
        /// </summary>
        public static readonly int[] KEINE_NOTEN = { SCHULNOTE_STRICH, 45, 62};

        //Schulnote für "-"
        public const int SCHULNOTE_STRICH = 10;


        /// <summary>
        /// The static constructor fills the list once, before any member of the class is used. The
        /// field initializer has already created the empty list by then, so the adds never see
        /// null.
        /// </summary>
        static CyronoConstants()
        {
            STUFE_SEMESTER_ID_NDHS_LIST.Add(STUFE_SEMESTER_ID_NDHS_HJ1);
            STUFE_SEMESTER_ID_NDHS_LIST.Add(STUFE_SEMESTER_ID_NDHS_HJ2);
        }

        /// <summary>
        /// Returns true only for the IDs added in the static constructor. Any other value,
        /// including 0 for an unset configuration, returns false.
        /// </summary>
        public static bool IsStufeSemesterIdNDHS(int stufeSemesterId)
        {
            // The list is public and mutable, so entries added elsewhere at runtime also count as
            // NDHS here.
            return STUFE_SEMESTER_ID_NDHS_LIST.Contains(stufeSemesterId);
        }
    }
}
