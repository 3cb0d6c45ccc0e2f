/*
 * Reads a student's ProjektPruefungen rows for one half-year, matching both SchuelerID and
 * SchuelerHalbjahrID. The rows are the stored objects, and a missing array reads as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ProjektPruefungenService : UserDataServiceBase
    {
        public ProjektPruefungenService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<ProjektPruefungType> GetItems(int schuelerId, int schuelerHalbjahrId)
        {
            return Rows(_userData.ProjektPruefungen).Where(a => a.SchuelerID == schuelerId && a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }
    }
}
