namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KursArtType {
    
        private int kursArtIDField;
    
        private string katalogSchluesselField;
    
        private string katalogWertField;
    
        private bool istZusatzangebotField;
    
        private bool istZusatzangebotFieldSpecified;
    
        private int sortierungField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursArtID {
            get {
                return this.kursArtIDField;
            }
            set {
                this.kursArtIDField = value;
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
        public bool IstZusatzangebot {
            get {
                return this.istZusatzangebotField;
            }
            set {
                this.istZusatzangebotField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstZusatzangebotSpecified {
            get {
                return this.istZusatzangebotFieldSpecified;
            }
            set {
                this.istZusatzangebotFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnore]
        public string ComboBoxText
        {
            get
            {
                if (KatalogSchluessel == "-")
                    return KatalogSchluessel;
                return this.KatalogSchluessel + " - " + this.KatalogWert;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? NullableIstZusatzangebot
        {
            get
            {
                if (this.istZusatzangebotFieldSpecified)
                {
                    return this.istZusatzangebotField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.istZusatzangebotField = value.GetValueOrDefault();
                this.istZusatzangebotFieldSpecified = value.HasValue;
            }
        }
    }
}
