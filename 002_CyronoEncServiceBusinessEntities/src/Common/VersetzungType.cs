namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VersetzungType {
    
        private int versetzungIDField;
    
        private string katalogSchluesselField;
    
        private string katalogWertField;
    
        private int sortierungField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int VersetzungID {
            get {
                return this.versetzungIDField;
            }
            set {
                this.versetzungIDField = value;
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
    }
}
