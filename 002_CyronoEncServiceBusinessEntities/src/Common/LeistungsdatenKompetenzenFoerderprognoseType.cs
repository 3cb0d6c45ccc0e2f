namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LeistungsdatenKompetenzenFoerderprognoseType {

        private int schuelerIDField;
    
        private int? leistungsdatenKompetenzenFoerderprognoseIDField;
    
        private int? kompetenzFoerderprognoseIDField;
    
        private int? schulnotenIDField;
    
        private bool schulnotenIDFieldSpecified;
    
        private int sortierungField;
    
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
        public int? LeistungsdatenKompetenzenFoerderprognoseID {
            get {
                return this.leistungsdatenKompetenzenFoerderprognoseIDField;
            }
            set {
                this.leistungsdatenKompetenzenFoerderprognoseIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? KompetenzFoerderprognoseID {
            get {
                return this.kompetenzFoerderprognoseIDField;
            }
            set {
                this.kompetenzFoerderprognoseIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchulnotenIDSpecified {
            get {
                return this.schulnotenIDFieldSpecified;
            }
            set {
                this.schulnotenIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? SchulnotenID {
            get {
                return this.schulnotenIDField;
            }
            set {
                this.schulnotenIDField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableSchulnotenID
        {
            get
            {
                if (this.schulnotenIDFieldSpecified)
                {
                    return this.schulnotenIDField;
                }
                return null;
            }
            set
            {
                this.schulnotenIDField = value.GetValueOrDefault();
                this.schulnotenIDFieldSpecified = value.HasValue;
            }
        }
    }
}
