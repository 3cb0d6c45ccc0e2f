/*
 * Groups the pieces of one exported course into a single mutable holder: the course teacher entry,
 * the per-course data, the course itself and the at-risk subject entry. Each property only reads
 * or writes its backing field, with no validation, so any of them may be null.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class KursData
    {
        private UnzippedFrameExportDataLehrer kursLehrer;
        private KursDatenType kursDaten;
        private KurseType kurs;
        private GefaehrdetesFachType gefaehrdetesFach;

        public UnzippedFrameExportDataLehrer KursLehrer
        {
            get { return kursLehrer; }
            set { kursLehrer = value; }
        }

        public KursDatenType KursDaten
        {
            get { return kursDaten; }
            set { kursDaten = value; }
        }

        public KurseType Kurs
        {
            get { return kurs; }
            set { kurs = value; }

        }

        public GefaehrdetesFachType GefaehrdetesFach
        {
            get { return gefaehrdetesFach; }
            set { gefaehrdetesFach = value; }
        }
    }
}
