/*
 * Serializable base for Lehrer and Schueler that holds first and last name in plain backing
 * fields. Schueler.FullName and Conflict.CompareTo read these names.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class Person
    {
        private String mVorname;
        private String mNachname;

        public String Vorname
        {
            get
            {
                return this.mVorname;
            }
            set
            {
                this.mVorname = value;
            }
        }

        public String Nachname
        {
            get
            {
                return this.mNachname;
            }
            set
            {
                this.mNachname = value;
            }
        }
    }
}
