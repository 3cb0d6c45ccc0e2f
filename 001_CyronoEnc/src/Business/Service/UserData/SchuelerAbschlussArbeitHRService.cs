/*
 * Reads and appends SchuelerAbschlussArbeitHR rows, looked up per student and
 * ZentraleAbschlussArbeitId.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class SchuelerAbschlussArbeitHRService : UserDataServiceBase
    {
        public SchuelerAbschlussArbeitHRService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<SchuelerAbschlussArbeitHRType> GetItemsBySchuelerIdAndZentraleAbschlussArbeitId(int schuelerId, int zentraleAbschlussArbeitId)
        {
            // Both ids must match. Several rows for the same pair are all returned, because Add
            // checks whether the row itself is already stored, not whether the pair already has
            // one.
            return Rows(_userData.SchuelerAbschlussArbeitHR).Where(a => a.SchuelerId == schuelerId && a.ZentraleAbschlussArbeitId == zentraleAbschlussArbeitId);
        }

        public void Add(SchuelerAbschlussArbeitHRType item)
        {
            _userData.SchuelerAbschlussArbeitHR = Add(_userData.SchuelerAbschlussArbeitHR, item);
        }
    }
}
