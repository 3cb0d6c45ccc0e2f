namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZentraleAufgabeTreeType
    {
        private int parentZentraleAufgabeIdField;

        private int childZentraleAufgabeIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ParentZentraleAufgabeId
        {
            get
            {
                return this.parentZentraleAufgabeIdField;
            }
            set
            {
                this.parentZentraleAufgabeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ChildZentraleAufgabeId
        {
            get
            {
                return this.childZentraleAufgabeIdField;
            }
            set
            {
                this.childZentraleAufgabeIdField = value;
            }
        }
    }
}
