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
    public class GefaehrdetesFachType
    {

        private int schuelerIDField;
        
        private int schuelerKursZuordnungIDField;
        
        private string fachBezeichnungField;
        
        private Nullable<int> schulnoteIDField;

        private string loginField;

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
        public int SchuelerKursZuordnungID
        {
            get
            {
                return this.schuelerKursZuordnungIDField;
            }
            set
            {
                this.schuelerKursZuordnungIDField = value;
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
        public Nullable<int> SchulnoteID
        {
            get
            {
                return this.schulnoteIDField;
            }
            set
            {
                this.schulnoteIDField = value;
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
    }
}
