namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UsfBkAbschlussTendenzType {
    
        private int[] abschlussTendenzIdField;
    
        private string usfBkKurznameField;
    
        private int unterschulformBildungskombinationIDField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] AbschlussTendenzId {
            get {
                return this.abschlussTendenzIdField;
            }
            set {
                this.abschlussTendenzIdField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfBkKurzname {
            get {
                return this.usfBkKurznameField;
            }
            set {
                this.usfBkKurznameField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UnterschulformBildungskombinationID {
            get {
                return this.unterschulformBildungskombinationIDField;
            }
            set {
                this.unterschulformBildungskombinationIDField = value;
            }
        }
    }
}
