using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace Cyrono.Enc.Service.BusinessEntities.Common
{
	[GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
    public class FehlzeitenType
    {

        private int schuelerIDField;
        
        private int schuelerHalbjahrIDField;

        private int fehlzeitenIDField;
        
        private Boolean fehlzeitenIDFieldSpecified;

        private Nullable<short> fehltageGesamtField;
        
        private Boolean fehltageGesamtFieldSpecified;

        private Nullable<short> fehltageUnentschuldigtField;
        
        private Boolean fehltageUnentschuldigtFieldSpecified;
        
        private Nullable<short> fehlstundenGesamtField;
        
        private Boolean fehlstundenGesamtFieldSpecified;
        
        private Nullable<short> fehlstundenUnentschuldigtField;
        
        private Boolean fehlstundenUnentschuldigtFieldSpecified;
        
        private Nullable<short> anzahlverspaetungenField;
        
        private Boolean anzahlverspaetungenFieldSpecified;

        private Boolean modifiedField;

        private string loginField;

        public FehlzeitenType()
        {
            this.modifiedField = false;
        }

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
        public int SchuelerHalbjahrID
        {
            get
            {
                return this.schuelerHalbjahrIDField;
            }
            set
            {
                this.schuelerHalbjahrIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FehlzeitenID
        {
            get
            {
                return this.fehlzeitenIDField;
            }
            set
            {
                this.fehlzeitenIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FehlzeitenIDSpecified
        {
            get
            {
                return this.fehlzeitenIDFieldSpecified;
            }
            set
            {
                this.fehlzeitenIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<short> FehltageGesamt
        {
            get
            {
                return this.fehltageGesamtField;
            }
            set
            {
                this.fehltageGesamtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FehltageGesamtSpecified
        {
            get
            {
                return this.fehltageGesamtFieldSpecified;
            }
            set
            {
                this.fehltageGesamtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<short> FehltageUnentschuldigt
        {
            get
            {
                return this.fehltageUnentschuldigtField;
            }
            set
            {
                this.fehltageUnentschuldigtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FehltageUnentschuldigtSpecified
        {
            get
            {
                return this.fehltageUnentschuldigtFieldSpecified;
            }
            set
            {
                this.fehltageUnentschuldigtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<short> FehlstundenGesamt
        {
            get
            {
                return this.fehlstundenGesamtField;
            }
            set
            {
                this.fehlstundenGesamtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FehlstundenGesamtSpecified
        {
            get
            {
                return this.fehlstundenGesamtFieldSpecified;
            }
            set
            {
                this.fehlstundenGesamtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<short> FehlstundenUnentschuldigt
        {
            get
            {
                return this.fehlstundenUnentschuldigtField;
            }
            set
            {
                this.fehlstundenUnentschuldigtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FehlstundenUnentschuldigtSpecified
        {
            get
            {
                return this.fehlstundenUnentschuldigtFieldSpecified;
            }
            set
            {
                this.fehlstundenUnentschuldigtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<short> Anzahlverspaetungen
        {
            get
            {
                return this.anzahlverspaetungenField;
            }
            set
            {
                this.anzahlverspaetungenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean AnzahlverspaetungenSpecified
        {
            get
            {
                return this.anzahlverspaetungenFieldSpecified;
            }
            set
            {
                this.anzahlverspaetungenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Boolean modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public string Login
        {
            get
            {
                return this.loginField;
            }
            set
            {
                this.loginField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableFehlzeitenID
        {
            get
            {
                if (this.fehlzeitenIDFieldSpecified)
                    return this.fehlzeitenIDField;
                else
                    return null;
            }
            set
            {
                this.fehlzeitenIDField = value.GetValueOrDefault();
                this.fehlzeitenIDFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<short> NullableFehltageGesamt
        {
            get
            {
                if (this.fehltageGesamtFieldSpecified)
                    return this.fehltageGesamtField;
                else
                    return null;
            }
            set
            {
                this.fehltageGesamtField = value.GetValueOrDefault();
                this.fehltageGesamtFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<short> NullableFehltageUnentschuldigt
        {
            get
            {
                if(this.fehltageUnentschuldigtFieldSpecified)
                    return this.fehltageUnentschuldigtField;
                else
                    return null;
            }
            set
            {
                this.fehltageUnentschuldigtField = value.GetValueOrDefault();
                this.fehltageUnentschuldigtFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<short> NullableFehlstundenGesamt
        {
            get
            {
                if (this.fehlstundenGesamtFieldSpecified)
                    return this.fehlstundenGesamtField;
                else
                    return null;
            }
            set
            {
                this.fehlstundenGesamtField = value.GetValueOrDefault();
                this.fehlstundenGesamtFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<short> NullableFehlstundenUnentschuldigt
        {
            get
            {
                if (this.fehlstundenUnentschuldigtFieldSpecified)
                    return this.fehlstundenUnentschuldigtField;
                else
                    return null;
            }
            set
            {
                this.fehlstundenUnentschuldigtField = value.GetValueOrDefault();
                this.fehlstundenUnentschuldigtFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<short> NullableAnzahlverspaetungen
        {
            get
            {
                if (this.anzahlverspaetungenFieldSpecified)
                    return this.anzahlverspaetungenField;
                else
                    return null;
            }
            set
            {
                this.anzahlverspaetungenField = value.GetValueOrDefault();
                this.anzahlverspaetungenFieldSpecified = value.HasValue;
            }
        }
    }
}
