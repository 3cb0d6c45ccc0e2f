/*
 * Filters the teacher's BelegteFaecher rows by student; the rows are the stored objects, and a
 * missing array reads as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class BelegteFaecherService : UserDataServiceBase
    {
        public BelegteFaecherService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<BelegteFaecherType> GetBelegteFaecherBySchuelerId(int schuelerId)
        {
            return Rows(_userData.BelegteFaecher).Where(a => a.SchuelerID == schuelerId);
        }
    }
}
