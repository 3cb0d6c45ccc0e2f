/*
 * Reads a student's PruefungsfachSchueler rows and appends new ones to the teacher's UserData.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class PruefungsfachService : UserDataServiceBase
    {
        public PruefungsfachService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<PruefungsfachSchuelerType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.PruefungsfachSchueler).Where(a => a.SchuelerID == schuelerId);
        }

        public void Add(PruefungsfachSchuelerType item)
        {
            // Appending assigns a new array, so enumerables read before the call keep showing the
            // old rows.
            _userData.PruefungsfachSchueler = Add(_userData.PruefungsfachSchueler, item);
        }
    }
}
