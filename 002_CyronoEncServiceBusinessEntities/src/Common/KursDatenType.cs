namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KursDatenType
    {

        private int schuelerIDField;

        private int kursIDField;

        private int schuelerKursZuordnungIDField;

        private int leistungsdatenEndnoteIDField;

        private bool leistungsdatenEndnoteIDFieldSpecified;

        private string fachlehrerKuerzelField;

        private string fachBezeichnungField;

        private string kursBezeichnungField;

        private string usfbkDesKursesBezeichnungField;

        private string stufeSemesterDesKursesBezeichnungField;

        private int kursArtIDField;
        private int kursOptionIDField;

        private short fehlstundenGesamtField;

        private bool fehlstundenGesamtFieldSpecified;

        private short fehlstundenUnentschuldigtField;

        private bool fehlstundenUnentschuldigtFieldSpecified;

        private short anzahlVerspaetungenField;

        private bool anzahlVerspaetungenFieldSpecified;

        private int? schulnoteIDField;

        private bool schulnoteIDFieldSpecified;

        private int? klausur1SchulnotenIDField;

        private bool klausur1SchulnotenIDFieldSpecified;

        private int? klausur2SchulnotenIDField;

        private bool klausur2SchulnotenIDFieldSpecified;

        private int? allgTeilSchulnotenIDField;

        private bool allgTeilSchulnotenIDFieldSpecified;

        private int kursDifferenzierungIDField;

        private bool kursDifferenzierungIDFieldSpecified;

        private bool modifiedField;

        public KursDatenType()
        {
            this.modifiedField = false;
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerID
                {
            get
            {
                return this.schuelerIDField;
            }
            set
            {
                this.schuelerIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursID
                {
            get
            {
                return this.kursIDField;
            }
            set
            {
                this.kursIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerKursZuordnungID
                {
            get
            {
                return this.schuelerKursZuordnungIDField;
            }
            set
            {
                this.schuelerKursZuordnungIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LeistungsdatenEndnoteID
                {
            get
            {
                return this.leistungsdatenEndnoteIDField;
            }
            set
            {
                this.leistungsdatenEndnoteIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool LeistungsdatenEndnoteIDSpecified
                {
            get
            {
                return this.leistungsdatenEndnoteIDFieldSpecified;
            }
            set
            {
                this.leistungsdatenEndnoteIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FachlehrerKuerzel
                {
            get
            {
                return this.fachlehrerKuerzelField;
            }
            set
            {
                this.fachlehrerKuerzelField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FachBezeichnung
                {
            get
            {
                return this.fachBezeichnungField;
            }
            set
            {
                this.fachBezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KursBezeichnung
                {
            get
            {
                return this.kursBezeichnungField;
            }
            set
            {
                this.kursBezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfbkDesKursesBezeichnung
                {
            get
            {
                return this.usfbkDesKursesBezeichnungField;
            }
            set
            {
                this.usfbkDesKursesBezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StufeSemesterDesKursesBezeichnung
                {
            get
            {
                return this.stufeSemesterDesKursesBezeichnungField;
            }
            set
            {
                this.stufeSemesterDesKursesBezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursArtID
        {
            get
            {
                return this.kursArtIDField;
            }
            set
            {
                this.kursArtIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursOptionID
        {
            get
            {
                return this.kursOptionIDField;
            }
            set
            {
                this.kursOptionIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short FehlstundenGesamt
                {
            get
            {
                return this.fehlstundenGesamtField;
            }
            set
            {
                this.fehlstundenGesamtField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool FehlstundenGesamtSpecified
                {
            get
            {
                return this.fehlstundenGesamtFieldSpecified;
            }
            set
            {
                this.fehlstundenGesamtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short FehlstundenUnentschuldigt
                {
            get
            {
                return this.fehlstundenUnentschuldigtField;
            }
            set
            {
                this.fehlstundenUnentschuldigtField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool FehlstundenUnentschuldigtSpecified
                {
            get
            {
                return this.fehlstundenUnentschuldigtFieldSpecified;
            }
            set
            {
                this.fehlstundenUnentschuldigtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short AnzahlVerspaetungen
                {
            get
            {
                return this.anzahlVerspaetungenField;
            }
            set
            {
                this.anzahlVerspaetungenField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool AnzahlVerspaetungenSpecified
                {
            get
            {
                return this.anzahlVerspaetungenFieldSpecified;
            }
            set
            {
                this.anzahlVerspaetungenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? SchulnoteID
                        {
            get
            {
                return this.schulnoteIDField;
            }
            set
            {
                this.schulnoteIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? Klausur1SchulnotenID
                        {
            get
            {
                return this.klausur1SchulnotenIDField;
            }
            set
            {
                this.klausur1SchulnotenIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? Klausur2SchulnotenID
                        {
            get
            {
                return this.klausur2SchulnotenIDField;
            }
            set
            {
                this.klausur2SchulnotenIDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? AllgTeilSchulnotenID
                        {
            get
            {
                return this.allgTeilSchulnotenIDField;
            }
            set
            {
                this.allgTeilSchulnotenIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SchulnoteIDSpecified
                {
            get
            {
                return this.schulnoteIDFieldSpecified;
            }
            set
            {
                this.schulnoteIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Klausur1SchulnotenIDSpecified
                {
            get
            {
                return this.klausur1SchulnotenIDFieldSpecified;
            }
            set
            {
                this.klausur1SchulnotenIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Klausur2SchulnotenIDSpecified
                {
            get
            {
                return this.klausur2SchulnotenIDFieldSpecified;
            }
            set
            {
                this.klausur2SchulnotenIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool AllgTeilSchulnotenIDSpecified
                {
            get
            {
                return this.allgTeilSchulnotenIDFieldSpecified;
            }
            set
            {
                this.allgTeilSchulnotenIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursDifferenzierungID
        {
            get
            {
                return this.kursDifferenzierungIDField;
            }
            set
            {
                this.kursDifferenzierungIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool KursDifferenzierungIDSpecified
                {
            get
            {
                return this.kursDifferenzierungIDFieldSpecified;
            }
            set
            {
                this.kursDifferenzierungIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool modified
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

        #region zusätzliche Properties

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KompetenzgruppeType[] Kompetenzgruppen { get; set; }

        [XmlIgnore()]
        public int? StufeSemesterID { get; set; }

        [XmlIgnore()]
        public int? KursLehrerID { get; set; }

        [XmlIgnore()]
        public string PrimaryKey { get { return this.SchuelerKursZuordnungID + this.FachlehrerKuerzel; } }

        [XmlIgnore()]
        public string KursPrimaryKey { get { return this.KursID + this.FachlehrerKuerzel; } }

        [XmlIgnore()]
        public string Login { get; set; }

        [XmlIgnore()]
        public int FachId{ get; set; }

        [XmlIgnore()]
        public int? NullableLeistungsdatenEndnoteID { get { if (LeistungsdatenEndnoteIDSpecified) { return this.LeistungsdatenEndnoteID; } else { return null; } } set { this.LeistungsdatenEndnoteID = value.GetValueOrDefault(); this.LeistungsdatenEndnoteIDSpecified = value.HasValue; } }

        [XmlIgnore()]
        public short? NullableFehlstundenGesamt { get { if (FehlstundenGesamtSpecified) { return this.FehlstundenGesamt; } else { return null; } } set { this.FehlstundenGesamt = value.GetValueOrDefault(); this.FehlstundenGesamtSpecified = value.HasValue; } }

        [XmlIgnore()]
        public short? NullableFehlstundenUnentschuldigt { get { if (FehlstundenUnentschuldigtSpecified) { return this.FehlstundenUnentschuldigt; } else { return null; } } set { this.FehlstundenUnentschuldigt = value.GetValueOrDefault(); this.FehlstundenUnentschuldigtSpecified = value.HasValue; } }

        [XmlIgnore()]
        public short? NullableAnzahlVerspaetungen { get { if (AnzahlVerspaetungenSpecified) { return this.AnzahlVerspaetungen; } else { return null; } } set { this.AnzahlVerspaetungen = value.GetValueOrDefault(); this.AnzahlVerspaetungenSpecified = value.HasValue; } }

        [XmlIgnore()]
        public int? NullableSchulnoteID { get { if (SchulnoteIDSpecified) { return this.SchulnoteID; } else { return null; } } set { this.SchulnoteID = value.GetValueOrDefault(); this.SchulnoteIDSpecified = value.HasValue; } }

        [XmlIgnore()]
        public int? NullableKlausur1SchulnotenID { get { if (Klausur1SchulnotenIDSpecified) { return this.Klausur1SchulnotenID; } else { return null; } } set { this.Klausur1SchulnotenID = value.GetValueOrDefault(); this.Klausur1SchulnotenIDSpecified = value.HasValue; } }

        [XmlIgnore()]
        public int? NullableKlausur2SchulnotenID { get { if (Klausur2SchulnotenIDSpecified) { return this.Klausur2SchulnotenID; } else { return null; } } set { this.Klausur2SchulnotenID = value.GetValueOrDefault(); this.Klausur2SchulnotenIDSpecified = value.HasValue; } }

        [XmlIgnore()]
        public int? NullableAllgTeilSchulnotenID { get { if (AllgTeilSchulnotenIDSpecified) { return this.AllgTeilSchulnotenID; } else { return null; } } set { this.AllgTeilSchulnotenID = value.GetValueOrDefault(); this.AllgTeilSchulnotenIDSpecified = value.HasValue; } }

        [XmlIgnore()]
        public int? NullableKursDifferenzierungID { get { if (KursDifferenzierungIDSpecified) { return this.KursDifferenzierungID; } else { return null; } } set { this.KursDifferenzierungID = value.GetValueOrDefault(); this.KursDifferenzierungIDSpecified = value.HasValue; } }
        #endregion


    }

    [System.Serializable()]
    public class KompetenzgruppeType
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KompetenzType[] Kompetenzen { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Sortierung { get; set; }
    }

    [System.Serializable()]
    public class KompetenzType
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PlatzhalterType[] Platzhalter { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstOptional { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Sortierung { get; set; }
    }

    [System.Serializable()]
    public class PlatzhalterType
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Id { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Typ { get; set; }
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Wert { get; set; }
    }
}
