namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KurseType
    {
        private int kursIdField;
        private string fachlehrerKuerzelField;
        private string fachbezeichnungField;
        private string kursbezeichnungField;
        private string usfbkDesKursesBezeichnungField;
        private string stufeSemesterDesKursesBezeichnungField;

        private int fachIdField;

        private int unterschulformBildungskombinationIdField;

        private int? stufeSemesterIDField;

        private int? kursLehrerId;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KursId
                {
            get
            {
                return this.kursIdField;
            }
            set
            {
                this.kursIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FachlehrerKuerzel
                {
            get
            {
                return this.fachlehrerKuerzelField;
            }
            set
            {
                this.fachlehrerKuerzelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Fachbezeichnung
                {
            get
            {
                return this.fachbezeichnungField;
            }
            set
            {
                this.fachbezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Kursbezeichnung
                {
            get
            {
                return this.kursbezeichnungField;
            }
            set
            {
                this.kursbezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UsfbkDesKursesBezeichnung
                {
            get
            {
                return this.usfbkDesKursesBezeichnungField;
            }
            set
            {
                this.usfbkDesKursesBezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StufeSemesterDesKursesBezeichnung
                {
            get
            {
                return this.stufeSemesterDesKursesBezeichnungField;
            }
            set
            {
                this.stufeSemesterDesKursesBezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FachId
        {
            get
            {
                return this.fachIdField;
            }
            set
            {
                this.fachIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UnterschulformBildungskombinationId
        {
            get
            {
                return this.unterschulformBildungskombinationIdField;
            }
            set
            {
                this.unterschulformBildungskombinationIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int? StufeSemesterID
        {
            get
            {
                return this.stufeSemesterIDField;
            }
            set
            {
                this.stufeSemesterIDField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int? KursLehrerID
        {
            get
            {
                return this.kursLehrerId;
            }
            set
            {
                this.kursLehrerId = value;
            }
        }


        #region zusätzliche Properties

        [System.Xml.Serialization.XmlIgnore()]
        public string PrimaryKey { get { return this.KursId + this.FachlehrerKuerzel; } }

        #endregion

    }
}
