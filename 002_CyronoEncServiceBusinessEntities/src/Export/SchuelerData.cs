/*
 * Mutable container that groups one student's export data: the SchuelerItemType plus the records
 * attached to it for Kopfnoten, absences, promotion, certificate remarks, verbal assessment,
 * Förderprognose and Projektprüfung, together with the class teacher id, half-year id, the class's
 * StufeSemesterDerSchule id and the teacher export data. It holds no logic, and each property just
 * reads or writes its value. Unset references stay null and unset ints stay 0.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class SchuelerData
    {
        private int klassenLehrerId;
        private int schuelerHalbjahrId;
        private int stufeSemesterDerSchuleIdDerKlasse;
        private KopfnotenType kopfNoten;
        private SchuelerItemType schuelerItem;
        private FehlzeitenType fehlzeiten;
        private VersetzungEignungType versetzungEignung;

        private ZeugnisBemerkungenDesSchuelersType zeugnisBemerkungenDesSchuelers;
        /// <summary>
        /// Has the same type as the certificate remarks field, so the two are told apart only by
        /// which property holds them.
        /// </summary>
        private ZeugnisBemerkungenDesSchuelersType zeugnisBeiblattBemerkungenDesSchuelers;
        private VerbaleBeurteilungDesSchuelersType verbaleBeurteilungDesSchuelers;
        private LeistungsdatenKompetenzenFoerderprognoseType leistungsdatenKompetenzenFoerderprognoseType;
        private FoerderprognoseBemerkungDesSchuelersType foerderprognoseBemerkungDesSchuelers;

        private UnzippedFrameExportDataLehrer lehrer;

        /// <summary>
        /// The only auto-property here. The others pass through to the private fields declared
        /// above.
        /// </summary>
        public ProjektPruefungType ProjektPruefung { get; set; }
        public int KlassenLehrerId
        {
            get { return klassenLehrerId; }
            set { klassenLehrerId = value; }
        }
        public SchuelerItemType SchuelerItem
        {
            get { return schuelerItem; }
            set { schuelerItem = value; }
        }

        public int SchuelerHalbjahrId
        {
            get { return schuelerHalbjahrId; }
            set { schuelerHalbjahrId = value; }
        }
        public KopfnotenType KopfNoten
        {
            get { return kopfNoten; }
            set { kopfNoten = value; }
        }
        /// <summary>
        /// Kept separately from any StufeSemesterID that SchuelerItem carries, so the two can
        /// differ.
        /// </summary>
        public int StufeSemesterDerSchuleIdDerKlasse
        {
            get { return stufeSemesterDerSchuleIdDerKlasse; }
            set { stufeSemesterDerSchuleIdDerKlasse = value; }
        }
        public FehlzeitenType Fehlzeiten
        {
            get { return fehlzeiten; }
            set { fehlzeiten = value; }
        }
        public VersetzungEignungType VersetzungEignung
        {
            get { return versetzungEignung; }
            set { versetzungEignung = value; }
        }

        /// <summary>
        /// The property name drops the Type suffix that its backing field keeps.
        /// </summary>
        public LeistungsdatenKompetenzenFoerderprognoseType LeistungsdatenKompetenzenFoerderprognose
        {
            get { return leistungsdatenKompetenzenFoerderprognoseType; }
            set { leistungsdatenKompetenzenFoerderprognoseType = value; }
        }

        public FoerderprognoseBemerkungDesSchuelersType FoerderprognoseBemerkungDesSchuelers
        {
            get { return foerderprognoseBemerkungDesSchuelers; }
            set { foerderprognoseBemerkungDesSchuelers = value; }
        }

        public ZeugnisBemerkungenDesSchuelersType ZeugnisBemerkungenDesSchuelers
        {
            get { return zeugnisBemerkungenDesSchuelers; }
            set { zeugnisBemerkungenDesSchuelers = value; }
        }

        public ZeugnisBemerkungenDesSchuelersType ZeugnisBeiblattBemerkungenDesSchuelers
        {
            get { return zeugnisBeiblattBemerkungenDesSchuelers; }
            set { zeugnisBeiblattBemerkungenDesSchuelers = value; }
        }

        public VerbaleBeurteilungDesSchuelersType VerbaleBeurteilungDesSchuelers
        {
            get { return verbaleBeurteilungDesSchuelers; }
            set { verbaleBeurteilungDesSchuelers = value; }
        }

        /// <summary>
        /// Same record type that LehrerData holds for a teacher.
        /// </summary>
        public UnzippedFrameExportDataLehrer Lehrer
        {
            get { return lehrer; }
            set { lehrer = value; }
        }
    }
}
