namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZentraleAbschlussArbeitType
    {
        private int zentraleAbschlussArbeitIdField;

        private int unterschulformBildungskombinationIdField;

        private System.Nullable<int> fachIdField;

        private int abschlussTendenzIdField;

        private string fachBezeichnungField;

        private bool istFuerMaskeField;

        private string usfbkKurznameField;

        private System.DateTime gueltigAbField;

        private System.DateTime gueltigBisField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ZentraleAbschlussArbeitId
        {
            get
            {
                return this.zentraleAbschlussArbeitIdField;
            }
            set
            {
                this.zentraleAbschlussArbeitIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UnterschulformBildungskombinationId
        {
            get
            {
                return this.unterschulformBildungskombinationIdField;
            }
            set
            {
                this.unterschulformBildungskombinationIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> FachId
        {
            get
            {
                return this.fachIdField;
            }
            set
            {
                this.fachIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int AbschlussTendenzId
        {
            get
            {
                return this.abschlussTendenzIdField;
            }
            set
            {
                this.abschlussTendenzIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FachBezeichnung
        {
            get
            {
                return this.fachBezeichnungField;
            }
            set
            {
                this.fachBezeichnungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstFuerMaske
        {
            get
            {
                return this.istFuerMaskeField;
            }
            set
            {
                this.istFuerMaskeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfbkKurzname
        {
            get
            {
                return this.usfbkKurznameField;
            }
            set
            {
                this.usfbkKurznameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime GueltigAb
        {
            get
            {
                return this.gueltigAbField;
            }
            set
            {
                this.gueltigAbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime GueltigBis
        {
            get
            {
                return this.gueltigBisField;
            }
            set
            {
                this.gueltigBisField = value;
            }
        }
    }
}
