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
    public class ProjektPruefungType
    {

        private int projektPruefungIDField = 0;

        private int schuelerHalbjahrIDField = 0;

        private int schuelerIDField = 0;

        private string pruefungThemaField;

        private Nullable<decimal> pruefungNoteField;
        
        private bool pruefungNoteFieldSpecified;

        private int pruefungReihenfolgeField;

        private string loginField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ProjektPruefungID
        {
            get
            {
                return this.projektPruefungIDField;
            }
            set
            {
                this.projektPruefungIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PruefungThema
        {
            get
            {
                return this.pruefungThemaField;
            }
            set
            {
                this.pruefungThemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Nullable<decimal> PruefungNote
        {
            get
            {
                return this.pruefungNoteField;
            }
            set
            {
                this.pruefungNoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PruefungNoteSpecified
        {
            get
            {
                return this.pruefungNoteFieldSpecified;
            }
            set
            {
                this.pruefungNoteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PruefungReihenfolge
        {
            get
            {
                return this.pruefungReihenfolgeField;
            }
            set
            {
                this.pruefungReihenfolgeField = value;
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
        public Nullable<decimal> NullablePruefungNote
        {
            get
            {
                if (this.pruefungNoteFieldSpecified)
                    return this.pruefungNoteField;
                else
                    return null;
            }
            set
            {
                this.pruefungNoteField = value.GetValueOrDefault();
                this.pruefungNoteFieldSpecified = value.HasValue;
            }
        }
    }
}
