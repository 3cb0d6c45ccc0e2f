namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class CyronoConstants
    {

        /// <summary>
        /// List of StufeSemesterIDs (combination of Stufe & Semester) that belong to NDHS.
        /// Since neither the StufeSemester table nor the StufeID in the EncConfiguration
        /// is used for NDHS, the check goes by StufeSemesterID.
        /// </summary>
        public static readonly IList<int> STUFE_SEMESTER_ID_NDHS_LIST = new List<int>();

        private const int STUFE_SEMESTER_ID_NDHS_HJ1 = -1;
        private const int STUFE_SEMESTER_ID_NDHS_HJ2 = -1;

        /// <summary>
        /// NotentypID for points in the half-year report/Zehnerpunkte.
        /// </summary>
        public const int NOTEN_TYP_PUNKTE = 3;

        /// <summary>
        /// NotentypID for grades in the half-year report/Zehnerpunkte.
        /// </summary>
        public const int NOTEN_TYP_NOTEN = 2;

        /// <summary>
        /// NotentypID for Kopfnoten.
        /// </summary>
        public const int NOTEN_TYP_KOPFNOTEN = 8;

        /// <summary>
        /// Notendefinition with indicators
        /// </summary>
        public const int NOTEN_DEFINITION_INDIKATOREN = 5;

        /// <summary>
        /// Used as a NotendefinitionID, in the same value range as the other NOTEN_DEFINITION
        /// constants.
        /// </summary>
        public const int NOTEN_DEFINITION_INDIKATOREN_ERWEITERT = 8;

        /// <summary>
        /// Key for assessment with verbal assessments.
        /// </summary>
        public const int NOTEN_DEFINITION_VERBAL = 7;

        /// <summary>
        /// Indicators
        /// </summary>
        public const int BEURTEILUNGSART_INDIKATOREN = 1;
        /// <summary>
        /// Grades only
        /// </summary>
        public const int BEURTEILUNGSART_NOTEN = 2;

        /// <summary>
        ///  Grade levels with plain text and points
        /// </summary>
        public const int BEURTEILUNGSART_PUNKTE = 3;

        /// <summary>
        /// Array of Schulnoten that stand for grades not given.
        /// </summary>
        public static readonly int[] KEINE_NOTEN = { SCHULNOTE_STRICH, 45, 62};

        //Schulnote for "-"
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
