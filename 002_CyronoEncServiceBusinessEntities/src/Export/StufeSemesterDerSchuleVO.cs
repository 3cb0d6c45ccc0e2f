/*
 * Mutable value object for a school's StufeSemester entry. It also has a static factory that
 * builds a predicate testing whether its StufeSemesterDerSchuleID occurs in an id array, for use
 * with methods such as List<T>.FindAll.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class StufeSemesterDerSchuleVO
    {
        private int stufeSemesterDerSchuleID;
        private int stufeSemesterID;
        private int schulID;
        private string usfBkDerSchuleKurzname;
        private string stufeSemesterBezeichnung;
        private string mKlassenName;
        private bool? istBerufsschulStufe;

        public int StufeSemesterDerSchuleID
        {
            get { return stufeSemesterDerSchuleID; }
            set { stufeSemesterDerSchuleID = value; }
        }

        public int StufeSemesterID
        {
            get { return stufeSemesterID; }
            set { stufeSemesterID = value; }
        }

        public int SchulID
        {
            get { return schulID; }
            set { schulID = value; }
        }

        public string UsfBkDerSchuleKurzname
        {
            get { return usfBkDerSchuleKurzname; }
            set { usfBkDerSchuleKurzname = value; }
        }

        public string StufeSemesterBezeichnung
        {
            get { return stufeSemesterBezeichnung; }
            set { stufeSemesterBezeichnung = value; }
        }

        public string KlassenName
        {
            get { return mKlassenName; }
            set { mKlassenName = value; }
        }
        public bool? IstBerufsschulStufe
        {
            get { return istBerufsschulStufe; }
            set { istBerufsschulStufe = value; }
        }

        /// <summary>
        /// Each call of the predicate scans the array linearly. Array.Find returns 0 when nothing
        /// matches, and the result is compared with 0, so an ID of 0 never matches. For example,
        /// with ids {5, 9}, an entry with ID 9 gets 9 back and passes, while ID 7 gets 0 back and
        /// fails. A null array throws only when the predicate runs.
        /// </summary>
        public static Predicate< StufeSemesterDerSchuleVO > GetHasStufeSemesterDerSchuleIDPredicate(int[] stufeSemesterDerSchuleIds)
        {
            return (StufeSemesterDerSchuleVO stufeSemesterDerSchule) =>
            Array.Find(stufeSemesterDerSchuleIds,
                       (int stufeSemesterDerSchuleId) => {
                                                             return stufeSemesterDerSchule.StufeSemesterDerSchuleID == stufeSemesterDerSchuleId;
                                                         }
                ) != 0;
        }
    }
}
