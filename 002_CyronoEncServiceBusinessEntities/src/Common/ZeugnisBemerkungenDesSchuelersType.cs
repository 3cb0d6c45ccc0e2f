namespace Cyrono.Enc.Service.BusinessEntities.Common {
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZeugnisBemerkungenDesSchuelersType {
    
        private int schuelerIDField;
    
        private int schuelerHalbjahrIDField;
    
        private int? zeugnisBemerkungDerSchuleIDField;
    
        private bool zeugnisBemerkungDerSchuleIDFieldSpecified;
    
        private int? zeugnisBemerkungIDField;
    
        private bool zeugnisBemerkungIDFieldSpecified;
    
        private string zeugnisBemerkungField;
    
        public ZeugnisBemerkungenDesSchuelersType() {
            this.zeugnisBemerkungField = "";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerID {
            get {
                return this.schuelerIDField;
            }
            set {
                this.schuelerIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SchuelerHalbjahrID {
            get {
                return this.schuelerHalbjahrIDField;
            }
            set {
                this.schuelerHalbjahrIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? ZeugnisBemerkungDerSchuleID {
            get {
                return this.zeugnisBemerkungDerSchuleIDField;
            }
            set {
                this.zeugnisBemerkungDerSchuleIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeugnisBemerkungDerSchuleIDSpecified {
            get {
                return this.zeugnisBemerkungDerSchuleIDFieldSpecified;
            }
            set {
                this.zeugnisBemerkungDerSchuleIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int? ZeugnisBemerkungID {
            get {
                return this.zeugnisBemerkungIDField;
            }
            set {
                this.zeugnisBemerkungIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeugnisBemerkungIDSpecified {
            get {
                return this.zeugnisBemerkungIDFieldSpecified;
            }
            set {
                this.zeugnisBemerkungIDFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ZeugnisBemerkung {
            get {
                return this.zeugnisBemerkungField;
            }
            set {
                this.zeugnisBemerkungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Login { get; set; }

        /// <remarks/>
        public DateTime ErfasstAm { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PrimaryKey
        {
            get { return ZeugnisBemerkungID + "#" + ZeugnisBemerkungDerSchuleID + "#" + string.IsNullOrEmpty(zeugnisBemerkungField); }
        }

        /// <remarks/>
        public bool IsNotEmpty()
        {
            return ZeugnisBemerkungDerSchuleID > 0 || ZeugnisBemerkungID > 0 || !string.IsNullOrEmpty(zeugnisBemerkungField);
        }

        #region NullableAccessors
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableZeugnisBemerkungDerSchuleID
        {
            get
            {
                if ((this.zeugnisBemerkungDerSchuleIDFieldSpecified == true))
                {
                    return this.zeugnisBemerkungDerSchuleIDField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.zeugnisBemerkungDerSchuleIDField = value.GetValueOrDefault();
                this.zeugnisBemerkungDerSchuleIDFieldSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? NullableZeugnisBemerkungID
        {
            get
            {
                if ((this.zeugnisBemerkungIDFieldSpecified == true))
                {
                    return this.zeugnisBemerkungIDField;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.zeugnisBemerkungIDField = value.GetValueOrDefault();
                this.zeugnisBemerkungIDFieldSpecified = value.HasValue;
            }
        }
        #endregion
    }
}
