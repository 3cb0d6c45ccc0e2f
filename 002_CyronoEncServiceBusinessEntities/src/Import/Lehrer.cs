/*
 * Serializable teacher transfer object that extends Person with a short code and a Modified flag,
 * both stored in plain backing fields without validation. Conflict.CompareTo sorts by this Kuerzel
 * first.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    /// <summary>
    /// Dataobject for transfering lehrer.
    /// </summary>
    [Serializable]
    public class Lehrer : Person
    {
        private String mKuerzel;
        private bool mModified;

        public String Kuerzel
        {
            get
            {
                return this.mKuerzel;
            }
            set
            {
                this.mKuerzel = value;
            }
        }

        public bool Modified
        {
            get
            {
                return mModified;
            }
            set
            {
                mModified = value;
            }
        }
    }
}
