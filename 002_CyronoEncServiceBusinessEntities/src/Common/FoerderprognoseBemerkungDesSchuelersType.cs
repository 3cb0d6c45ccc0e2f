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
    public class FoerderprognoseBemerkungDesSchuelersType
    {

        private int schuelerIDField;

        private int schuelerHalbjahrIDField;

        private string foerderprognoseBemerkungField;

        private Boolean modifiedField;

        public FoerderprognoseBemerkungDesSchuelersType()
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FoerderprognoseBemerkung
        {
            get
            {
                return this.foerderprognoseBemerkungField;
            }
            set
            {
                this.foerderprognoseBemerkungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool modified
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
    }
}
