namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EncConfigurationItemType
    {
        private int stufeSemesterIDField;

        private bool anzeigeKopfnotenField;

        private bool anzeigeFehlzeitenKlassenweiseField;

        private bool anzeigeVerspaetungenField;

        private int notentypIDField;

        private bool notenerfassungKursweiseField;

        private bool? bemerkungserfassungField;

        private bool? verbaleBeurteilungerfassungField;

        private bool? versetzungserfassungField;

        private int notendefinitionIDField;

        private int notentypIDKopfnotenField;

        private bool? voraussichtlicherAbschlusserfassungField;

        private bool? kompetenzenFoerderprognoseField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NotentypIDKopfnoten
        {
            get
            {
                return this.notentypIDKopfnotenField;
            }
            set
            {
                this.notentypIDKopfnotenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StufeSemesterID
        {
            get
            {
                return this.stufeSemesterIDField;
            }
            set
            {
                this.stufeSemesterIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool AnzeigeKopfnoten
        {
            get
            {
                return this.anzeigeKopfnotenField;
            }
            set
            {
                this.anzeigeKopfnotenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool AnzeigeFehlzeitenKlassenweise
        {
            get
            {
                return this.anzeigeFehlzeitenKlassenweiseField;
            }
            set
            {
                this.anzeigeFehlzeitenKlassenweiseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool AnzeigeVerspaetungen
        {
            get
            {
                return this.anzeigeVerspaetungenField;
            }
            set
            {
                this.anzeigeVerspaetungenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NotentypID
        {
            get
            {
                return this.notentypIDField;
            }
            set
            {
                this.notentypIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool NotenerfassungKursweise
        {
            get
            {
                return this.notenerfassungKursweiseField;
            }
            set
            {
                this.notenerfassungKursweiseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? Bemerkungserfassung
        {
            get
            {
                return this.bemerkungserfassungField;
            }
            set
            {
                this.bemerkungserfassungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? VerbaleBeurteilungerfassung
        {
            get
            {
                return this.verbaleBeurteilungerfassungField;
            }
            set
            {
                this.verbaleBeurteilungerfassungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? VoraussichtlicherAbschlusserfassung
        {
            get
            {
                return this.voraussichtlicherAbschlusserfassungField;
            }
            set
            {
                this.voraussichtlicherAbschlusserfassungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? KompetenzenFoerderprognose
        {
            get
            {
                return this.kompetenzenFoerderprognoseField;
            }
            set
            {
                this.kompetenzenFoerderprognoseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool? Versetzungserfassung
        {
            get
            {
                return this.versetzungserfassungField;
            }
            set
            {
                this.versetzungserfassungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NotendefinitionID
        {
            get
            {
                return this.notendefinitionIDField;
            }
            set
            {
                this.notendefinitionIDField = value;
            }
        }
    }
}
