namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AbschlussTendenzType {
        public static int KEIN_EINTRAG_ID = 1;
    
        private int abschlussTendenzIDField;
    
        private string katalogSchluesselField;
    
        private string katalogWertField;
    
        private int sortierungField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int AbschlussTendenzID {
            get {
                return this.abschlussTendenzIDField;
            }
            set {
                this.abschlussTendenzIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KatalogSchluessel {
            get {
                return this.katalogSchluesselField;
            }
            set {
                this.katalogSchluesselField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KatalogWert {
            get {
                return this.katalogWertField;
            }
            set {
                this.katalogWertField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Sortierung {
            get {
                return this.sortierungField;
            }
            set {
                this.sortierungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string ComboboxText
        {
            get
            {
                return (this.KatalogSchluessel.Equals("-") ? "" : this.KatalogSchluessel + " - ") + this.KatalogWert;
            }
        }
    }
}
