namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SchuelerItemType {
        public SchuelerItemType() {
        }

        private int schuelerIDField;
    
        private string nachnameField;
    
        private string vornameField;
    
        private int stufeSemesterIDField;
    
        private bool stufeSemesterIDFieldSpecified;
    
        private string stufeSemesterBezeichnungField;
    
        private bool istSekIIField;
    
        private int? klasseIDField;
    
        private bool klasseIDFieldSpecified;
    
        private string klasseBezeichnungField;
    
        private int schuelerHalbjahrIDField;
    
        private bool istBerufsschuelerField;
    
        private string klassenLehrerKuerzelField;
    
        private string usfbkBezeichnungField;
    
        private int offUsfBkIdField;
    
        private string offUsfBkNameField;
    
        private string stufeSemesterBezeichnungKlasseField;
    
        private string usfbkBezeichnungKlasseField;
    
        private bool? notenerfassungKursweiseField;
    
        private bool notenerfassungKursweiseFieldSpecified;
    
        private bool? anzeigeFehlzeitenKlassenweiseField;
    
        private bool anzeigeFehlzeitenKlassenweiseFieldSpecified;
    
        private bool hatLrsNotenschutzField;
    
        private bool hatLrsNotenschutzFieldSpecified;
    
        private int? vorausschtlicheAbschlussTendenzIdField;
    
        private bool vorausschtlicheAbschlussTendenzIdSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerID {
            get {
                return this.schuelerIDField;
            }
            set {
                this.schuelerIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StufeSemesterID {
            get {
                return this.stufeSemesterIDField;
            }
            set {
                this.stufeSemesterIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StufeSemesterIDSpecified {
            get {
                return this.stufeSemesterIDFieldSpecified;
            }
            set {
                this.stufeSemesterIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StufeSemesterBezeichnung {
            get {
                return this.stufeSemesterBezeichnungField;
            }
            set {
                this.stufeSemesterBezeichnungField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstSekII {
            get {
                return this.istSekIIField;
            }
            set {
                this.istSekIIField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? KlasseID {
            get {
                return this.klasseIDField;
            }
            set {
                this.klasseIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KlasseIDSpecified {
            get {
                return this.klasseIDFieldSpecified;
            }
            set {
                this.klasseIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KlasseBezeichnung {
            get {
                return this.klasseBezeichnungField;
            }
            set {
                this.klasseBezeichnungField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerHalbjahrID {
            get {
                return this.schuelerHalbjahrIDField;
            }
            set {
                this.schuelerHalbjahrIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstBerufsschueler {
            get {
                return this.istBerufsschuelerField;
            }
            set {
                this.istBerufsschuelerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KlassenLehrerKuerzel {
            get {
                return this.klassenLehrerKuerzelField;
            }
            set {
                this.klassenLehrerKuerzelField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfbkBezeichnung {
            get {
                return this.usfbkBezeichnungField;
            }
            set {
                this.usfbkBezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OffUsfBkName {
            get {
                return this.offUsfBkNameField;
            }
            set {
                this.offUsfBkNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int OffUsfBkId {
            get {
                return this.offUsfBkIdField;
            }
            set {
                this.offUsfBkIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StufeSemesterBezeichnungKlasse {
            get {
                return this.stufeSemesterBezeichnungKlasseField;
            }
            set {
                this.stufeSemesterBezeichnungKlasseField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfbkBezeichnungKlasse {
            get {
                return this.usfbkBezeichnungKlasseField;
            }
            set {
                this.usfbkBezeichnungKlasseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? NotenerfassungKursweise {
            get {
                return this.notenerfassungKursweiseField;
            }
            set {
                this.notenerfassungKursweiseField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotenerfassungKursweiseSpecified {
            get {
                return this.notenerfassungKursweiseFieldSpecified;
            }
            set {
                this.notenerfassungKursweiseFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? AnzeigeFehlzeitenKlassenweise {
            get {
                return this.anzeigeFehlzeitenKlassenweiseField;
            }
            set {
                this.anzeigeFehlzeitenKlassenweiseField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnzeigeFehlzeitenKlassenweiseSpecified {
            get {
                return this.anzeigeFehlzeitenKlassenweiseFieldSpecified;
            }
            set {
                this.anzeigeFehlzeitenKlassenweiseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool HatLrsNotenschutz {
            get {
                return this.hatLrsNotenschutzField;
            }
            set {
                this.hatLrsNotenschutzField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HatLrsNotenschutzSpecified {
            get {
                return this.hatLrsNotenschutzFieldSpecified;
            }
            set {
                this.hatLrsNotenschutzFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? VorausschtlicheAbschlussTendenzId
        {
            get
            {
                return this.vorausschtlicheAbschlussTendenzIdField;
            }
            set
            {
                this.vorausschtlicheAbschlussTendenzIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorausschtlicheAbschlussTendenzIdSpecified
        {
            get
            {
                return this.vorausschtlicheAbschlussTendenzIdSpecified;
            }
            set
            {
                this.vorausschtlicheAbschlussTendenzIdSpecified = value;
            }
        }

        public int? BeurteilungsartID { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? StufeSemesterIdDerKlasse { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? IstExtern { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NotenTypId { get; set; }

        /// <remarks/>
        public int? ErsteFremdspracheFachId { get; set; }

        #region NullableAccessors
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? NullableHatLrsNotenschutz
        {
            get
            {
                if ((this.hatLrsNotenschutzFieldSpecified == true))
                {
                    return this.hatLrsNotenschutzField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.hatLrsNotenschutzField = value.GetValueOrDefault();
                this.hatLrsNotenschutzFieldSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableVorausschtlicheAbschlussTendenzId
        {
            get
            {
                if ((this.vorausschtlicheAbschlussTendenzIdField != null))
                {
                    return this.vorausschtlicheAbschlussTendenzIdField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.vorausschtlicheAbschlussTendenzIdField = value;
                this.vorausschtlicheAbschlussTendenzIdSpecified = value.HasValue;
            }
        }
        #endregion
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DisplayText
        {
            get
            {
                return this.Nachname + ", " + this.Vorname;
            }
        }

        public bool IsFehlzeitenKursweise()
        {
            // Kursweise needs the checkbox 'Alle Kurse' and not 'Klassenweise'; Klassenweise rules out Kursweise
            return NotenerfassungKursweise.GetValueOrDefault(false) && !AnzeigeFehlzeitenKlassenweise.GetValueOrDefault(false);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Login { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableKlasseID
        {
            get
            {
                if ((this.klasseIDFieldSpecified == true))
                {
                    return this.klasseIDField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.klasseIDField = value;
                this.klasseIDFieldSpecified = value.HasValue;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableStufeSemesterID {
            get {
                if ((this.stufeSemesterIDFieldSpecified == true)) {
                    return this.stufeSemesterIDField;
                }
                else {
                    return null;
                }
            }
            set {
                this.stufeSemesterIDField = value.GetValueOrDefault();
                this.stufeSemesterIDFieldSpecified = value.HasValue;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? NullableNotenerfassungKursweise {
            get {
                if ((this.notenerfassungKursweiseFieldSpecified == true)) {
                    return this.notenerfassungKursweiseField;
                }
                else {
                    return null;
                }
            }
            set {
                this.notenerfassungKursweiseField = value.GetValueOrDefault();
                this.notenerfassungKursweiseFieldSpecified = value.HasValue;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? NullableAnzeigeFehlzeitenKlassenweise {
            get {
                if ((this.anzeigeFehlzeitenKlassenweiseFieldSpecified == true)) {
                    return this.anzeigeFehlzeitenKlassenweiseField;
                }
                else {
                    return null;
                }
            }
            set {
                this.anzeigeFehlzeitenKlassenweiseField = value.GetValueOrDefault();
                this.anzeigeFehlzeitenKlassenweiseFieldSpecified = value.HasValue;
            }
        }
    }
}
