namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KursOptionType
    {
        private int kursOptionIDField;

        private string katalogSchluesselField;

        private string katalogWertField;

        private bool istSchuelerKursZuordnungField;

        private int sortierungField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursOptionID
        {
            get
            {
                return this.kursOptionIDField;
            }
            set
            {
                this.kursOptionIDField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstSchuelerKursZuordnung
        {
            get
            {
                return this.istSchuelerKursZuordnungField;
            }
            set
            {
                this.istSchuelerKursZuordnungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Sortierung
        {
            get
            {
                return this.sortierungField;
            }
            set
            {
                this.sortierungField = value;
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
