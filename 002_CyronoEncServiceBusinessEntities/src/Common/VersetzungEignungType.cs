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
    public class VersetzungEignungType
    {

        private int schuelerIDField = 0;

        private int schuelerHalbjahrIDField = 0;

        private int versetzungIDField = 0;

        private Boolean istVersetzungsgefaehrdetField;

        private int eignungEmpfehlungIDField;
        
        private Boolean eignungEmpfehlungIDFieldSpecified;
        
        private System.Nullable<int> eignungEmpfehlungArtIDField;
        
        private bool eignungEmpfehlungArtIDFieldSpecified;
        
        private Nullable<int> voraussichtlicheAbschlussTendenzIDField;

        private Boolean voraussichtlicheAbschlussTendenzIDFieldSpecified;

        private Boolean abschlussprognoseIDFieldSpecified;

        private Nullable<int> abschlussprognoseIDField;

        private Boolean modifiedField;

        private DateTime erfassungAmField;

        private string loginField;

        public VersetzungEignungType()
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
        public int VersetzungID
        {
            get
            {
                return this.versetzungIDField;
            }
            set
            {
                this.versetzungIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Boolean IstVersetzungsgefaehrdet
        {
            get
            {
                return this.istVersetzungsgefaehrdetField;
            }
            set
            {
                this.istVersetzungsgefaehrdetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EignungEmpfehlungID
        {
            get
            {
                return this.eignungEmpfehlungIDField;
            }
            set
            {
                this.eignungEmpfehlungIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean EignungEmpfehlungIDSpecified
        {
            get
            {
                return this.eignungEmpfehlungIDFieldSpecified;
            }
            set
            {
                this.eignungEmpfehlungIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<int> EignungEmpfehlungArtID
        {
            get
            {
                return this.eignungEmpfehlungArtIDField;
            }
            set
            {
                this.eignungEmpfehlungArtIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean EignungEmpfehlungArtIDSpecified
        {
            get
            {
                return this.eignungEmpfehlungArtIDFieldSpecified;
            }
            set
            {
                this.eignungEmpfehlungArtIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<int> VoraussichtlicheAbschlussTendenzID
        {
            get
            {
                return this.voraussichtlicheAbschlussTendenzIDField;
            }
            set
            {
                this.voraussichtlicheAbschlussTendenzIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<int> AbschlussprognoseID
        {
            get
            {
                return this.abschlussprognoseIDField;
            }
            set
            {
                this.abschlussprognoseIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean AbschlussprognoseIDSpecified
        {
            get
            {
                return this.abschlussprognoseIDFieldSpecified;
            }
            set
            {
                this.abschlussprognoseIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean VoraussichtlicheAbschlussTendenzIDSpecified
        {
            get
            {
                return this.voraussichtlicheAbschlussTendenzIDFieldSpecified;
            }
            set
            {
                this.voraussichtlicheAbschlussTendenzIDFieldSpecified = value;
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

        public int AbschlussTendenzID { get; set; }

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

        public DateTime ErfassungAm
        {
            get
            {
                if (this.erfassungAmField == default(DateTime))
                    return DateTime.Now;
                else
                    return this.erfassungAmField;
            }
            set
            {
                this.erfassungAmField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableEignungEmpfehlungID
        {
            get
            {
                if (this.eignungEmpfehlungIDFieldSpecified)
                    return this.eignungEmpfehlungIDField;
                else
                    return null;
            }
            set
            {
                this.eignungEmpfehlungIDField = value.GetValueOrDefault();
                this.eignungEmpfehlungIDFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableEignungEmpfehlungArtID
        {
            get
            {
                if (this.eignungEmpfehlungArtIDFieldSpecified)
                    return this.eignungEmpfehlungArtIDField;
                else
                    return null;
            }
            set
            {
                this.eignungEmpfehlungArtIDField = value.GetValueOrDefault();
                this.eignungEmpfehlungArtIDFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableVoraussichtlicheAbschlussTendenzID
        {
            get
            {
                if (this.voraussichtlicheAbschlussTendenzIDFieldSpecified)
                    return this.voraussichtlicheAbschlussTendenzIDField;
                else
                    return null;
            }
            set
            {
                this.voraussichtlicheAbschlussTendenzIDField = value.GetValueOrDefault();
                this.voraussichtlicheAbschlussTendenzIDFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableAbschlussprognoseID
        {
            get
            {
                if (this.abschlussprognoseIDFieldSpecified)
                    return this.abschlussprognoseIDField;
                else
                    return null;
            }
            set
            {
                this.abschlussprognoseIDField = value.GetValueOrDefault();
                this.abschlussprognoseIDFieldSpecified = value.HasValue;
            }
        }

        [XmlIgnoreAttribute()]
        public Nullable<int> NullableAbschlussTendenzID
        {
            get
            {
                if (this.voraussichtlicheAbschlussTendenzIDFieldSpecified)
                    return this.voraussichtlicheAbschlussTendenzIDField;
                else
                    return null;
            }
            set
            {
                this.voraussichtlicheAbschlussTendenzIDField = value.GetValueOrDefault();
                this.voraussichtlicheAbschlussTendenzIDFieldSpecified = value.HasValue;
            }
        }
    }
}
