/*
 * Reads one student's Kopfnoten rows from the teacher's UserData as the stored objects; a missing
 * array reads as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KopfnotenService : UserDataServiceBase
    {
        public KopfnotenService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<KopfnotenType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.Kopfnoten).Where(a => a.SchuelerID == schuelerId);
        }
    }
}
