/*
 * Pairs a teacher id with an UnzippedFrameExportDataLehrer record. It is a plain get/set pair with
 * no checks, so the two values need not match.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class LehrerData
    {
        private int lehrerId;
        private UnzippedFrameExportDataLehrer lehrer;

        public int LehrerId
        {
            get { return lehrerId; }
            set { lehrerId = value; }
        }

        public UnzippedFrameExportDataLehrer Lehrer
        {

            get { return lehrer; }
            set { lehrer = value; }
        }
    }
}
