namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SchulnotenType {
    
        private int schulnotenIDField;
    
        private int notenTypIDField;
    
        private bool notenTypIDFieldSpecified;
    
        private string noteField;
    
        private string bezeichnungField;
    
        private string abkuerzungField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchulnotenID {
            get {
                return this.schulnotenIDField;
            }
            set {
                this.schulnotenIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NotenTypID {
            get {
                return this.notenTypIDField;
            }
            set {
                this.notenTypIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotenTypIDSpecified {
            get {
                return this.notenTypIDFieldSpecified;
            }
            set {
                this.notenTypIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Abkuerzung {
            get {
                return this.abkuerzungField;
            }
            set {
                this.abkuerzungField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableNotenTypID {
            get {
                if ((this.notenTypIDFieldSpecified == true)) {
                    return this.notenTypIDField;
                }
                else {
                    return null;
                }
            }
            set {
                this.notenTypIDField = value.GetValueOrDefault();
                this.notenTypIDFieldSpecified = value.HasValue;
            }
        }
    }
}
