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
    public class BelegteFaecherType
    {

        private int schuelerIDField;
        
        private bool schuelerIDFieldSpecified;
        
        private int schuelerKursZuordnungIDField;
        
        private string fachBezeichnungField;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchuelerIDSpecified
        {
            get
            {
                return this.schuelerIDFieldSpecified;
            }
            set
            {
                this.schuelerIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }
}
