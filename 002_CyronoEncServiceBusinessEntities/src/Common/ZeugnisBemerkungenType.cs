namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeugnisBemerkungenType
    {
        private System.Nullable<int> zeugnisBemerkungDerSchuleIDField;

        private bool zeugnisBemerkungDerSchuleIDFieldSpecified;

        private System.Nullable<int> zeugnisBemerkungIDField;

        private bool zeugnisBemerkungIDFieldSpecified;

        private string bemerkungField;

        private string kuerzelField;

        private System.Nullable<bool> istOffiziellField;

        private bool istOffiziellFieldSpecified;

        private string schulformBildungskombinationField;

        private bool istDeaktiviert;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> ZeugnisBemerkungDerSchuleID
        {
            get
            {
                return this.zeugnisBemerkungDerSchuleIDField;
            }
            set
            {
                this.zeugnisBemerkungDerSchuleIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeugnisBemerkungDerSchuleIDSpecified
        {
            get
            {
                return this.zeugnisBemerkungDerSchuleIDFieldSpecified;
            }
            set
            {
                this.zeugnisBemerkungDerSchuleIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> ZeugnisBemerkungID
        {
            get
            {
                return this.zeugnisBemerkungIDField;
            }
            set
            {
                this.zeugnisBemerkungIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeugnisBemerkungIDSpecified
        {
            get
            {
                return this.zeugnisBemerkungIDFieldSpecified;
            }
            set
            {
                this.zeugnisBemerkungIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bemerkung
        {
            get
            {
                return this.bemerkungField;
            }
            set
            {
                this.bemerkungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool> IstOffiziell
        {
            get
            {
                return this.istOffiziellField;
            }
            set
            {
                this.istOffiziellField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstOffiziellSpecified
        {
            get
            {
                return this.istOffiziellFieldSpecified;
            }
            set
            {
                this.istOffiziellFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SchulformBildungskombination
        {
            get
            {
                return this.schulformBildungskombinationField;
            }
            set
            {
                this.schulformBildungskombinationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstDeaktiviert
        {
            get
            {
                return this.istDeaktiviert;
            }
            set
            {
                this.istDeaktiviert = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<bool> NullableIstOffiziell
        {
            get
            {
                if (this.istOffiziellFieldSpecified)
                {
                    return this.istOffiziellField;
                }
                return null;
            }
            set
            {
                this.istOffiziellField = value.GetValueOrDefault();
                this.istOffiziellFieldSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<int> NullableZeugnisBemerkungDerSchuleID
        {
            get
            {
                if (this.zeugnisBemerkungDerSchuleIDFieldSpecified)
                {
                    return this.zeugnisBemerkungDerSchuleIDField;
                }
                return null;
            }
            set
            {
                this.zeugnisBemerkungDerSchuleIDField = value.GetValueOrDefault();
                this.zeugnisBemerkungDerSchuleIDFieldSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<int> NullableZeugnisBemerkungID
        {
            get
            {
                if (this.zeugnisBemerkungIDFieldSpecified)
                {
                    return this.zeugnisBemerkungIDField;
                }
                return null;
            }
            set
            {
                this.zeugnisBemerkungIDField = value.GetValueOrDefault();
                this.zeugnisBemerkungIDFieldSpecified = value.HasValue;
            }
        }
    }
}
