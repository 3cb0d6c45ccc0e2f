namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class UnzippedFrame
    {

        private UnzippedFrameExport exportField;

        /// <remarks/>
        public UnzippedFrameExport Export
        {
            get
            {
                return this.exportField;
            }
            set
            {
                this.exportField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExport
    {

        private UnzippedFrameExportHeader headerField;

        private UnzippedFrameExportData dataField;

        /// <remarks/>
        public UnzippedFrameExportHeader Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        /// <remarks/>
        public UnzippedFrameExportData Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExportHeader
    {

        private string versionField;

        private string saltField;

        private string personalUidField;

        private System.DateTime exportDatumField;

        private System.DateTime gueltigBisDatumField;

        private int schulIdField;

        private bool istIGSField;

        private ModeType modeField;

        private int halbjahrIdField;

        private bool hasKursDifferenzierungField;

        private bool isDecryptedField;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UnzippedFrameExportHeader()
        {
            this.hasKursDifferenzierungField = true;
        }

        /// <remarks/>
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public string Salt
        {
            get
            {
                return this.saltField;
            }
            set
            {
                this.saltField = value;
            }
        }

        /// <remarks/>
        public string PersonalUid
        {
            get
            {
                return this.personalUidField;
            }
            set
            {
                this.personalUidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ExportDatum
        {
            get
            {
                return this.exportDatumField;
            }
            set
            {
                this.exportDatumField = value;
            }
        }

        /// <remarks/>
        public int SchulId
        {
            get
            {
                return this.schulIdField;
            }
            set
            {
                this.schulIdField = value;
            }
        }

        /// <remarks/>
        public bool IstIGS
        {
            get
            {
                return this.istIGSField;
            }
            set
            {
                this.istIGSField = value;
            }
        }

        /// <remarks/>
        public ModeType Mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        public int HalbjahrId
        {
            get
            {
                return this.halbjahrIdField;
            }
            set
            {
                this.halbjahrIdField = value;
            }
        }

        /// <remarks/>
        public bool HasKursDifferenzierung
        {
            get
            {
                return this.hasKursDifferenzierungField;
            }
            set
            {
                this.hasKursDifferenzierungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime GueltigBisDatum
        {
            get
            {
                return this.gueltigBisDatumField;
            }
            set
            {
                this.gueltigBisDatumField = value;
            }
        }

        /// <remarks/>
        public bool IsDecrypted
        {
            get
            {
                return this.isDecryptedField;
            }
            set
            {
                this.isDecryptedField = value;
            }
        }

        protected UnzippedFrameExportHeader(UnzippedFrameExportHeader other)
        {
            Version = other.Version;
            ExportDatum = other.ExportDatum;
            IstIGS = other.IstIGS;
            SchulId = other.SchulId;
            Mode = other.Mode;
            HalbjahrId = other.HalbjahrId;
            HasKursDifferenzierung = other.HasKursDifferenzierung;
            PersonalUid = other.PersonalUid;
            GueltigBisDatum = other.GueltigBisDatum;
            IsDecrypted = other.IsDecrypted;
            Salt = other.Salt;
        }

        public UnzippedFrameExportHeader Clone()
        {
            return new UnzippedFrameExportHeader(this);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExportData
    {

        private EncConfigurationItemType[] encConfigurationField;

        private UnzippedFrameExportDataKatalogData katalogDataField;

        private SchuelerItemType[] schuelerField;

        private UnzippedFrameExportDataLehrer[] lehrerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncConfigurationItem", IsNullable = false)]
        public EncConfigurationItemType[] EncConfiguration
        {
            get
            {
                return this.encConfigurationField;
            }
            set
            {
                this.encConfigurationField = value;
            }
        }

        /// <remarks/>
        public UnzippedFrameExportDataKatalogData KatalogData
        {
            get
            {
                return this.katalogDataField;
            }
            set
            {
                this.katalogDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SchuelerItem", IsNullable = false)]
        public SchuelerItemType[] Schueler
        {
            get
            {
                return this.schuelerField;
            }
            set
            {
                this.schuelerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Lehrer")]
        public UnzippedFrameExportDataLehrer[] Lehrer
        {
            get
            {
                return this.lehrerField;
            }
            set
            {
                this.lehrerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExportDataKatalogData
    {

        private SchulnotenType[] schulnotenField;

        private EignungEmpfehlungArtType[] eignungEmpfehlungArtField;

        private AbschlussTendenzType[] abschlussTendenzField;

        private UsfBkAbschlussTendenzType[] usfBkAbschlussTendenzField;

        private VersetzungType[] versetzungField;

        private ZeugnisBemerkungenType[] zeugnisBemerkungenField;

        private KursArtType[] kursArtField;

        private SystemeinstellungType[] systemeinstellungenField;

        private StufeSemesterKursArtBenotungGesperrtType[] stufeSemesterKursArtBenotungGesperrtField;

        private KursOptionType[] kursOptionField;

        private KursDifferenzierungType[] kursDifferenzierungField;

        private ZentraleAbschlussArbeitType[] zentraleAbschlussArbeitField;

        private ZentraleAufgabeType[] zentraleAufgabeField;

        private ZentraleAufgabeNotenType[] zentraleAufgabeNotenField;

        private ZentraleAufgabeTreeType[] zentraleAufgabeTreeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Schulnoten")]
        public SchulnotenType[] Schulnoten
        {
            get
            {
                return this.schulnotenField;
            }
            set
            {
                this.schulnotenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EignungEmpfehlungArt")]
        public EignungEmpfehlungArtType[] EignungEmpfehlungArt
        {
            get
            {
                return this.eignungEmpfehlungArtField;
            }
            set
            {
                this.eignungEmpfehlungArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AbschlussTendenz")]
        public AbschlussTendenzType[] AbschlussTendenz
        {
            get
            {
                return this.abschlussTendenzField;
            }
            set
            {
                this.abschlussTendenzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UsfBkAbschlussTendenz")]
        public UsfBkAbschlussTendenzType[] UsfBkAbschlussTendenz
        {
            get
            {
                return this.usfBkAbschlussTendenzField;
            }
            set
            {
                this.usfBkAbschlussTendenzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Versetzung")]
        public VersetzungType[] Versetzung
        {
            get
            {
                return this.versetzungField;
            }
            set
            {
                this.versetzungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZeugnisBemerkungen")]
        public ZeugnisBemerkungenType[] ZeugnisBemerkungen
        {
            get
            {
                return this.zeugnisBemerkungenField;
            }
            set
            {
                this.zeugnisBemerkungenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KursArt")]
        public KursArtType[] KursArt
        {
            get
            {
                return this.kursArtField;
            }
            set
            {
                this.kursArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Systemeinstellung")]
        public SystemeinstellungType[] Systemeinstellung
        {
            get
            {
                return this.systemeinstellungenField;
            }
            set
            {
                this.systemeinstellungenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StufeSemesterKursArtBenotungGesperrt")]
        public StufeSemesterKursArtBenotungGesperrtType[] StufeSemesterKursArtBenotungGesperrt
        {
            get
            {
                return this.stufeSemesterKursArtBenotungGesperrtField;
            }
            set
            {
                this.stufeSemesterKursArtBenotungGesperrtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KursOption")]
        public KursOptionType[] KursOption
        {
            get
            {
                return this.kursOptionField;
            }
            set
            {
                this.kursOptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KursDifferenzierung")]
        public KursDifferenzierungType[] KursDifferenzierung
        {
            get
            {
                return this.kursDifferenzierungField;
            }
            set
            {
                this.kursDifferenzierungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZentraleAbschlussArbeit")]
        public ZentraleAbschlussArbeitType[] ZentraleAbschlussArbeit
        {
            get
            {
                return this.zentraleAbschlussArbeitField;
            }
            set
            {
                this.zentraleAbschlussArbeitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabe")]
        public ZentraleAufgabeType[] ZentraleAufgabe
        {
            get
            {
                return this.zentraleAufgabeField;
            }
            set
            {
                this.zentraleAufgabeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabeNoten")]
        public ZentraleAufgabeNotenType[] ZentraleAufgabeNoten
        {
            get
            {
                return this.zentraleAufgabeNotenField;
            }
            set
            {
                this.zentraleAufgabeNotenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabeTree")]
        public ZentraleAufgabeTreeType[] ZentraleAufgabeTree
        {
            get
            {
                return this.zentraleAufgabeTreeField;
            }
            set
            {
                this.zentraleAufgabeTreeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Beurteilungsart")]
        public BeurteilungsartType[] Beurteilungsart { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KompetenzFoerderprognose")]
        public KompetenzFoerderprognoseType[] KompetenzFoerderprognose { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExportDataLehrer
    {

        private string kuerzelField;

        private string nachnameField;

        private string vornameField;

        private string passwortField;

        private string passwortMixedField;

        private bool modifiedField;

        private UnzippedFrameExportDataLehrerUserData userDataField;

        private int? lehrerId;

        private System.Guid? personalUid;

        /// <remarks/>
        public string Kuerzel
        {
            get
            {
                return this.kuerzelField;
            }
            set
            {
                this.kuerzelField = value;
            }
        }

        /// <remarks/>
        public string Nachname
        {
            get
            {
                return this.nachnameField;
            }
            set
            {
                this.nachnameField = value;
            }
        }

        /// <remarks/>
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        /// <remarks/>
        public string Passwort
        {
            get
            {
                return this.passwortField;
            }
            set
            {
                this.passwortField = value;
            }
        }

        /// <remarks/>
        public string PasswortMixed
        {
            get
            {
                return this.passwortMixedField;
            }
            set
            {
                this.passwortMixedField = value;
            }
        }

        /// <remarks/>
        public bool Modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        /// <remarks/>
        public UnzippedFrameExportDataLehrerUserData UserData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        public int? LehrerID
        {
            get
            {
                return this.lehrerId;
            }
            set
            {
                this.lehrerId = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Guid? PersonalUid
        {
            get
            {
                return this.personalUid;
            }
            set
            {
                this.personalUid = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UnzippedFrameExportDataLehrerUserData
    {

        private KurseType[] kurseField;

        private KursDatenType[] kursDatenField;

        private KopfnotenType[] kopfnotenField;

        private FehlzeitenType[] fehlzeitenField;

        private VersetzungEignungType[] versetzungEignungField;
        
        private BelegteFaecherType[] belegteFaecherField;

        private GefaehrdetesFachType[] gefaehrdetesFachField;

        private LeistungsdatenKompetenzenFoerderprognoseType[] leistungsdatenKompetenzenFoerderprognoseField;

        private FoerderprognoseBemerkungDesSchuelersType[] foerderprognoseBemerkungDesSchuelersField;

        private ProjektPruefungType[] projektPruefungenField;

        private ZeugnisBemerkungenDesSchuelersType[] zeugnisBemerkungenDesSchuelersField;

        private ZeugnisBemerkungenDesSchuelersType[] zeugnisBeiblattBemerkungenDesSchuelersField;

        private VerbaleBeurteilungDesSchuelersType[] verbaleBeurteilungDesSchuelersTypeField;

        private SchuelerAbschlussArbeitHRType[] schuelerAbschlussArbeitHRField;

        private PruefungsfachSchuelerType[] pruefungsfachSchuelerField;
        
        private PraesentationsFachSchuelerType[] praesentationFaecherSchuelerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Kurse")]
        public KurseType[] Kurse
        {
            get
            {
                return this.kurseField;
            }
            set
            {
                this.kurseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KursDaten")]
        public KursDatenType[] KursDaten
        {
            get
            {
                return this.kursDatenField;
            }
            set
            {
                this.kursDatenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Kopfnoten")]
        public KopfnotenType[] Kopfnoten
        {
            get
            {
                return this.kopfnotenField;
            }
            set
            {
                this.kopfnotenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fehlzeiten")]
        public FehlzeitenType[] Fehlzeiten
        {
            get
            {
                return this.fehlzeitenField;
            }
            set
            {
                this.fehlzeitenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VersetzungEignung")]
        public VersetzungEignungType[] VersetzungEignung
        {
            get
            {
                return this.versetzungEignungField;
            }
            set
            {
                this.versetzungEignungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BelegteFaecher")]
        public BelegteFaecherType[] BelegteFaecher
        {
            get
            {
                return this.belegteFaecherField;
            }
            set
            {
                this.belegteFaecherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GefaehrdetesFach")]
        public GefaehrdetesFachType[] GefaehrdetesFach
        {
            get
            {
                return this.gefaehrdetesFachField;
            }
            set
            {
                this.gefaehrdetesFachField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LeistungsdatenKompetenzenFoerderprognose")]
        public LeistungsdatenKompetenzenFoerderprognoseType[] LeistungsdatenKompetenzenFoerderprognose
        {
            get
            {
                return this.leistungsdatenKompetenzenFoerderprognoseField;
            }
            set
            {
                this.leistungsdatenKompetenzenFoerderprognoseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FoerderprognoseBemerkungDesSchuelers")]
        public FoerderprognoseBemerkungDesSchuelersType[] FoerderprognoseBemerkungDesSchuelers
        {
            get
            {
                return this.foerderprognoseBemerkungDesSchuelersField;
            }
            set
            {
                this.foerderprognoseBemerkungDesSchuelersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProjektPruefungen")]
        public ProjektPruefungType[] ProjektPruefungen
        {
            get
            {
                return this.projektPruefungenField;
            }
            set
            {
                this.projektPruefungenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZeugnisBemerkungenDesSchuelers")]
        public ZeugnisBemerkungenDesSchuelersType[] ZeugnisBemerkungenDesSchuelers
        {
            get
            {
                return this.zeugnisBemerkungenDesSchuelersField;
            }
            set
            {
                this.zeugnisBemerkungenDesSchuelersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZeugnisBeiblattBemerkungenDesSchuelers")]
        public ZeugnisBemerkungenDesSchuelersType[] ZeugnisBeiblattBemerkungenDesSchuelers
        {
            get
            {
                return this.zeugnisBeiblattBemerkungenDesSchuelersField;
            }
            set
            {
                this.zeugnisBeiblattBemerkungenDesSchuelersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VerbaleBeurteilungDesSchuelers")]
        public VerbaleBeurteilungDesSchuelersType[] VerbaleBeurteilungDesSchuelers
        {
            get
            {
                return this.verbaleBeurteilungDesSchuelersTypeField;
            }
            set
            {
                this.verbaleBeurteilungDesSchuelersTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SchuelerAbschlussArbeitHR")]
        public SchuelerAbschlussArbeitHRType[] SchuelerAbschlussArbeitHR
        {
            get
            {
                return this.schuelerAbschlussArbeitHRField;
            }
            set
            {
                this.schuelerAbschlussArbeitHRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PruefungsfachSchueler")]
        public PruefungsfachSchuelerType[] PruefungsfachSchueler
        {
            get
            {
                return this.pruefungsfachSchuelerField;
            }
            set
            {
                this.pruefungsfachSchuelerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PraesentationFaecherSchueler")]
        public PraesentationsFachSchuelerType[] PraesentationFaecherSchueler
        {
            get
            {
                return this.praesentationFaecherSchuelerField;
            }
            set
            {
                this.praesentationFaecherSchuelerField = value;
            }
        }
    }
}
