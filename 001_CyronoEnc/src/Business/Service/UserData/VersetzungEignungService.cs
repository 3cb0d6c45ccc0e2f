using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class VersetzungEignungService : UserDataServiceBase
    {
        public VersetzungEignungService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<VersetzungEignungType> GetItems(int schuelerId)
        {
            // A student without rows gets an empty sequence.
            return Rows(_userData.VersetzungEignung).Where(a => a.SchuelerID == schuelerId);
        }

        public IEnumerable<VersetzungEignungType> GetItems(int schuelerId, int schuelerHalbjahrId)
        {
            // Narrows the student's rows to one half-year, so both ids must match.
            return GetItems(schuelerId).Where(a => a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }

        public void Add(VersetzungEignungType item)
        {
            // The field takes Add's result, so the row is stored in this teacher's UserData.
            _userData.VersetzungEignung = Add(_userData.VersetzungEignung, item);
        }
    }
}
