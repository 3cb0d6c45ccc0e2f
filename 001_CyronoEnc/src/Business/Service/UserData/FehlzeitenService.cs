/*
 * Reads and appends the teacher's Fehlzeiten rows per student.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class FehlzeitenService : UserDataServiceBase
    {
        public FehlzeitenService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<FehlzeitenType> GetFehlzeitenBySchuelerId(int schuelerId)
        {
            // Where runs lazily over the array taken at call time. A later Add assigns a new
            // array, so a result obtained earlier does not show the new row.
            return Rows(_userData.Fehlzeiten).Where(a => a.SchuelerID == schuelerId);
        }

        public void Add(FehlzeitenType item)
        {
            _userData.Fehlzeiten = Add(_userData.Fehlzeiten, item);
        }
    }
}
