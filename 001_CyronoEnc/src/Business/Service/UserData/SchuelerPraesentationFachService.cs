/*
 * Reads one student's rows of the PraesentationFaecherSchueler array in the teacher's UserData.
 * They are the stored objects, and a missing array reads as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class SchuelerPraesentationFachService : UserDataServiceBase
    {
        public SchuelerPraesentationFachService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<PraesentationsFachSchuelerType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.PraesentationFaecherSchueler).Where(a => a.SchuelerID == schuelerId);
        }
    }
}
