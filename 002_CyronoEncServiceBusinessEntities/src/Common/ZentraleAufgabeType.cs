namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZentraleAufgabeType
    {
        private int zentraleAufgabeIdField;

        private int zentraleAbschlussArbeitIdField;

        private string nameField;

        private string beschreibungField;

        private int maxKinderField;

        private int minKinderField;

        private int maxPunkteField;

        private bool istAufgabeField;

        private bool istPflichtField;

        private bool istVisibleField;

        private System.Nullable<decimal> maxPunkteLrsField;

        private bool maxPunkteLrsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ZentraleAufgabeId
        {
            get
            {
                return this.zentraleAufgabeIdField;
            }
            set
            {
                this.zentraleAufgabeIdField = value;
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
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Beschreibung
        {
            get
            {
                return this.beschreibungField;
            }
            set
            {
                this.beschreibungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MaxKinder
        {
            get
            {
                return this.maxKinderField;
            }
            set
            {
                this.maxKinderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MinKinder
        {
            get
            {
                return this.minKinderField;
            }
            set
            {
                this.minKinderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MaxPunkte
        {
            get
            {
                return this.maxPunkteField;
            }
            set
            {
                this.maxPunkteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstAufgabe
        {
            get
            {
                return this.istAufgabeField;
            }
            set
            {
                this.istAufgabeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstPflicht
        {
            get
            {
                return this.istPflichtField;
            }
            set
            {
                this.istPflichtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IstVisible
        {
            get
            {
                return this.istVisibleField;
            }
            set
            {
                this.istVisibleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> MaxPunkteLrs
        {
            get
            {
                return this.maxPunkteLrsField;
            }
            set
            {
                this.maxPunkteLrsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxPunkteLrsSpecified
        {
            get
            {
                return this.maxPunkteLrsFieldSpecified;
            }
            set
            {
                this.maxPunkteLrsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> NullableMaxPunkteLrs
        {
            get
            {
                if (this.maxPunkteLrsFieldSpecified)
                {
                    return this.maxPunkteLrsField;
                }
                return null;
            }
            set
            {
                this.maxPunkteLrsField = value.GetValueOrDefault();
                this.maxPunkteLrsFieldSpecified = value.HasValue;
            }
        }
    }
}
