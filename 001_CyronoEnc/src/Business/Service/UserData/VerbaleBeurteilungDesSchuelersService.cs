/*
 * Keeps one text per student and half-year in VerbaleBeurteilungDesSchuelers. Get and Set both
 * find the row through GetItem, so they work on the same row, the first one stored for the pair.
 */
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class VerbaleBeurteilungDesSchuelersService : UserDataServiceBase
    {
        public VerbaleBeurteilungDesSchuelersService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        /// <summary>
        /// The text of the half-year's row, null when there is none.
        /// </summary>
        public string GetVerbaleBeurteilung(int schuelerId, int schuelerHalbjahrId)
        {
            return GetItem(schuelerId, schuelerHalbjahrId)?.Beurteilungstext;
        }

        /// <summary>
        /// Writes the text into the half-year's row, which is created when missing.
        /// </summary>
        public void SetVerbaleBeurteilungBySchueler(int schuelerId, int schuelerHalbjahrId, string beurteilungstext)
        {
            var row = GetItem(schuelerId, schuelerHalbjahrId);
            if (row == null)
            {
                row = new VerbaleBeurteilungDesSchuelersType { SchuelerID = schuelerId, SchuelerHalbjahrID = schuelerHalbjahrId };
                // The row is stored before the text is set; because the array holds this very
                // object, the text written below still reaches it.
                _userData.VerbaleBeurteilungDesSchuelers = Add(_userData.VerbaleBeurteilungDesSchuelers, row);
            }

            // A null text keeps the row but makes GetVerbaleBeurteilung return null, just as it
            // does for a missing row.
            row.Beurteilungstext = beurteilungstext;
        }

        private VerbaleBeurteilungDesSchuelersType GetItem(int schuelerId, int schuelerHalbjahrId)
        {
            return Rows(_userData.VerbaleBeurteilungDesSchuelers).FirstOrDefault(a => a.SchuelerID == schuelerId && a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }
    }
}
