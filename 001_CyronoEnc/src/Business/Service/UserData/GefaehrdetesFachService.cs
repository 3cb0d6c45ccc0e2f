/*
 * Reads and replaces a student's GefaehrdetesFach rows.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class GefaehrdetesFachService : UserDataServiceBase
    {
        public GefaehrdetesFachService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<GefaehrdetesFachType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.GefaehrdetesFach).Where(a => a.SchuelerID == schuelerId);
        }

        /// <summary>
        /// The given rows take the place of all rows the student had so far.
        /// </summary>
        public void SetItemsBySchuelerId(int schuelerId, IEnumerable<GefaehrdetesFachType> items)
        {
            // Example: with rows for students 1, 2 and 1, a call for student 1 with [x] leaves
            // [row of 2, x], and an empty list just removes the student's rows. ToArray runs the
            // whole query before the assignment, so items may be a lazy query over the old array.
            _userData.GefaehrdetesFach = Rows(_userData.GefaehrdetesFach).Where(a => a.SchuelerID != schuelerId).Concat(items).ToArray();
        }
    }
}
