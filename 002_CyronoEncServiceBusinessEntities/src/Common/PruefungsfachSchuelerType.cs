namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PruefungsfachSchuelerType
    {
        private int PruefungsfachSchuelerIDField;

        private int SchuelerIDField;

        private System.Nullable<int> MuendlicheSchulnotenIDField;

        private System.Nullable<int> SchriftlicheSchulnotenIDField;

        private int PersonalIDField;

        private System.Nullable<int> PruefungsArtIDField;

        private System.Nullable<int> BelegtesFachIDField;

        private int PruefungsfachIDField;

        private System.Nullable<int> AbschlussSekIIDField;

        private bool ZusaetzlicheMuendlichePruefungField;

        private string ThemaP5Field;

        private System.Nullable<int> FachIDField;

        private System.Nullable<int> NachpruefungSchulnotenIDField;

        private System.Nullable<decimal> PruefungsfachGesamtpunkteDecimalField;

        private System.Nullable<int> FremdspracheSchriftlicheSchulnotenIDField;

        private System.Nullable<int> FremdspracheSprechfertigkeitSchulnotenIDField;

        private System.Nullable<int> GesamtSchulnotenIDField;

        private int TypArbeitField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PruefungsfachSchuelerID
        {
            get
            {
                return this.PruefungsfachSchuelerIDField;
            }
            set
            {
                this.PruefungsfachSchuelerIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerID
        {
            get
            {
                return this.SchuelerIDField;
            }
            set
            {
                this.SchuelerIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> MuendlicheSchulnotenID
        {
            get
            {
                return this.MuendlicheSchulnotenIDField;
            }
            set
            {
                this.MuendlicheSchulnotenIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> SchriftlicheSchulnotenID
        {
            get
            {
                return this.SchriftlicheSchulnotenIDField;
            }
            set
            {
                this.SchriftlicheSchulnotenIDField = value;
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
        public System.Nullable<int> PruefungsArtID
        {
            get
            {
                return this.PruefungsArtIDField;
            }
            set
            {
                this.PruefungsArtIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> BelegtesFachID
        {
            get
            {
                return this.BelegtesFachIDField;
            }
            set
            {
                this.BelegtesFachIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PruefungsfachID
        {
            get
            {
                return this.PruefungsfachIDField;
            }
            set
            {
                this.PruefungsfachIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> AbschlussSekIID
        {
            get
            {
                return this.AbschlussSekIIDField;
            }
            set
            {
                this.AbschlussSekIIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ZusaetzlicheMuendlichePruefung
        {
            get
            {
                return this.ZusaetzlicheMuendlichePruefungField;
            }
            set
            {
                this.ZusaetzlicheMuendlichePruefungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ThemaP5
        {
            get
            {
                return this.ThemaP5Field;
            }
            set
            {
                this.ThemaP5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> FachID
        {
            get
            {
                return this.FachIDField;
            }
            set
            {
                this.FachIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> NachpruefungSchulnotenID
        {
            get
            {
                return this.NachpruefungSchulnotenIDField;
            }
            set
            {
                this.NachpruefungSchulnotenIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> PruefungsfachGesamtpunkteDecimal
        {
            get
            {
                return this.PruefungsfachGesamtpunkteDecimalField;
            }
            set
            {
                this.PruefungsfachGesamtpunkteDecimalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> FremdspracheSchriftlicheSchulnotenID
        {
            get
            {
                return this.FremdspracheSchriftlicheSchulnotenIDField;
            }
            set
            {
                this.FremdspracheSchriftlicheSchulnotenIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> FremdspracheSprechfertigkeitSchulnotenID
        {
            get
            {
                return this.FremdspracheSprechfertigkeitSchulnotenIDField;
            }
            set
            {
                this.FremdspracheSprechfertigkeitSchulnotenIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> GesamtSchulnotenID
        {
            get
            {
                return this.GesamtSchulnotenIDField;
            }
            set
            {
                this.GesamtSchulnotenIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TypArbeit
        {
            get
            {
                return this.TypArbeitField;
            }
            set
            {
                this.TypArbeitField = value;
            }
        }
    }
}
