namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VerbaleBeurteilungDesSchuelersType
    {
        private int schuelerIDField;

        private System.Nullable<int> LeistungsdatenBeurteilungIDField;

        private bool LeistungsdatenBeurteilungIDFieldSpecified;

        private int SchuelerHalbjahrIDField;

        private int PersonalIDField;

        private string BeurteilungstextField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> LeistungsdatenBeurteilungID
        {
            get
            {
                return this.LeistungsdatenBeurteilungIDField;
            }
            set
            {
                this.LeistungsdatenBeurteilungIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeistungsdatenBeurteilungIDSpecified
        {
            get
            {
                return this.LeistungsdatenBeurteilungIDFieldSpecified;
            }
            set
            {
                this.LeistungsdatenBeurteilungIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerHalbjahrID
        {
            get
            {
                return this.SchuelerHalbjahrIDField;
            }
            set
            {
                this.SchuelerHalbjahrIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PersonalID
        {
            get
            {
                return this.PersonalIDField;
            }
            set
            {
                this.PersonalIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Beurteilungstext
        {
            get
            {
                return this.BeurteilungstextField;
            }
            set
            {
                this.BeurteilungstextField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Login { get; set; }

        public DateTime ErfasstAm { get; set; }

        public bool IsNotEmpty()
        {
            return LeistungsdatenBeurteilungID > 0 || !string.IsNullOrEmpty(Beurteilungstext);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PrimaryKey
        {
            get
            {
                return LeistungsdatenBeurteilungID.ToString() + "#" + string.IsNullOrEmpty(Beurteilungstext).ToString();
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<int> NullableLeistungsdatenBeurteilungID
        {
            get
            {
                if (this.LeistungsdatenBeurteilungIDFieldSpecified)
                {
                    return this.LeistungsdatenBeurteilungIDField;
                }
                return null;
            }
            set
            {
                this.LeistungsdatenBeurteilungIDField = value;
                this.LeistungsdatenBeurteilungIDFieldSpecified = value.HasValue;
            }
        }
    }
}
