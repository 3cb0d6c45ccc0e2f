/*
 * Serializable snapshot of a pupil's course assignment properties: option, course type and
 * differentiation IDs, plus a label and a login.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class KursEigenschaft
    {
        public int SchuelerKursZuordnungID { get; set; }
        public int KursOptionID { get; set; }
        public int KursArtID { get; set; }
        public int KursDifferenzierungID { get; set; }
        public String Bezeichnung { get; set; }
        /// <summary>
        /// Prefixes the label with " - ", so a null Bezeichnung yields just " - ".
        /// </summary>
        public override String ToString()
        {
            return " - " + Bezeichnung;
        }
        public String Login { get; set; }

        /// <summary>
        /// Copies the assignment ID, the login and the three property IDs from incoming course
        /// data. Bezeichnung is left null.
        /// </summary>
        public static KursEigenschaft From(KursDatenType kursDatenType)
        {
            return new KursEigenschaft()
            {
                SchuelerKursZuordnungID = kursDatenType.SchuelerKursZuordnungID,
                Login = kursDatenType.Login,
                KursArtID = kursDatenType.KursArtID,
                KursDifferenzierungID = kursDatenType.KursDifferenzierungID,
                KursOptionID = kursDatenType.KursOptionID
            };
        }
    }
}
