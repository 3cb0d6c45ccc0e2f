namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KursDifferenzierungType
    {
        private int kursDifferenzierungIDField;

        private string katalogSchluesselField;

        private string katalogWertField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursDifferenzierungID
        {
            get
            {
                return this.kursDifferenzierungIDField;
            }
            set
            {
                this.kursDifferenzierungIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KatalogSchluessel
        {
            get
            {
                return this.katalogSchluesselField;
            }
            set
            {
                this.katalogSchluesselField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KatalogWert
        {
            get
            {
                return this.katalogWertField;
            }
            set
            {
                this.katalogWertField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ComboBoxText
        {
            get
            {
                if (KatalogSchluessel == "-")
                    return KatalogSchluessel;
                else
                    return KatalogSchluessel + " - " + KatalogWert;
            }
        }
    }
}
