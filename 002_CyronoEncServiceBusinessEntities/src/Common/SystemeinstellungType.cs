namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemeinstellungType
    {
        private int wertIDField;

        private string wertTextField;

        private string pfadField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WertId
        {
            get
            {
                return this.wertIDField;
            }
            set
            {
                this.wertIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WertText
        {
            get
            {
                return this.wertTextField;
            }
            set
            {
                this.wertTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Pfad
        {
            get
            {
                return this.pfadField;
            }
            set
            {
                this.pfadField = value;
            }
        }
    }
}
