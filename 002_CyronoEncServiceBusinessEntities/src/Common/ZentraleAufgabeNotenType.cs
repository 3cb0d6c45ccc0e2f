namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZentraleAufgabeNotenType
    {
        private int zentraleAufgabeNotenIdField;

        private int zentraleAbschlussArbeitIdField;

        private decimal note1AbField;

        private decimal note2AbField;

        private decimal note3AbField;

        private decimal note4AbField;

        private decimal note5AbField;

        private decimal note6AbField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ZentraleAufgabeNotenId
        {
            get
            {
                return this.zentraleAufgabeNotenIdField;
            }
            set
            {
                this.zentraleAufgabeNotenIdField = value;
            }
        }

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
        public decimal Note1Ab
        {
            get
            {
                return this.note1AbField;
            }
            set
            {
                this.note1AbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Note2Ab
        {
            get
            {
                return this.note2AbField;
            }
            set
            {
                this.note2AbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Note3Ab
        {
            get
            {
                return this.note3AbField;
            }
            set
            {
                this.note3AbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Note4Ab
        {
            get
            {
                return this.note4AbField;
            }
            set
            {
                this.note4AbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Note5Ab
        {
            get
            {
                return this.note5AbField;
            }
            set
            {
                this.note5AbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Note6Ab
        {
            get
            {
                return this.note6AbField;
            }
            set
            {
                this.note6AbField = value;
            }
        }
    }
}
