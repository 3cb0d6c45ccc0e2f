namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KopfnotenType
    {

        private int schuelerIDField;

        private int schuelerHalbjahrIDField;

        private int kopfnotenIDField;

        private bool kopfnotenIDFieldSpecified;

        private decimal? durchschnittsnoteField;

        private bool durchschnittsnoteFieldSpecified;

        private decimal? gesamtNoteBBUField;

        private bool gesamtNoteBBUFieldSpecified;

        private decimal? zusatznote1Field;

        private bool zusatznote1FieldSpecified;

        private decimal? zusatznote2Field;

        private bool zusatznote2FieldSpecified;

        private decimal? zusatznote3Field;

        private bool zusatznote3FieldSpecified;

        private bool modifiedField;

        private string arbeitsVerhaltenSchriftlErgaenzungField;

        private string sozialVerhaltenSchriftlErgaenzungField;

        public KopfnotenType()
        {
            this.modifiedField = false;
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KopfnotenID
        {
            get
            {
                return this.kopfnotenIDField;
            }
            set
            {
                this.kopfnotenIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool KopfnotenIDSpecified
        {
            get
            {
                return this.kopfnotenIDFieldSpecified;
            }
            set
            {
                this.kopfnotenIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal? Durchschnittsnote
        {
            get
            {
                return this.durchschnittsnoteField;
            }
            set
            {
                this.durchschnittsnoteField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DurchschnittsnoteSpecified
        {
            get
            {
                return this.durchschnittsnoteFieldSpecified;
            }
            set
            {
                this.durchschnittsnoteFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal? GesamtNoteBBU
        {
            get
            {
                return this.gesamtNoteBBUField;
            }
            set
            {
                this.gesamtNoteBBUField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool GesamtNoteBBUSpecified
        {
            get
            {
                return this.gesamtNoteBBUFieldSpecified;
            }
            set
            {
                this.gesamtNoteBBUFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal? Zusatznote1
        {
            get
            {
                return this.zusatznote1Field;
            }
            set
            {
                this.zusatznote1Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Zusatznote1Specified
        {
            get
            {
                return this.zusatznote1FieldSpecified;
            }
            set
            {
                this.zusatznote1FieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal? Zusatznote2
        {
            get
            {
                return this.zusatznote2Field;
            }
            set
            {
                this.zusatznote2Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Zusatznote2Specified
        {
            get
            {
                return this.zusatznote2FieldSpecified;
            }
            set
            {
                this.zusatznote2FieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal? Zusatznote3
        {
            get
            {
                return this.zusatznote3Field;
            }
            set
            {
                this.zusatznote3Field = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Zusatznote3Specified
        {
            get
            {
                return this.zusatznote3FieldSpecified;
            }
            set
            {
                this.zusatznote3FieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ArbeitsVerhaltenSchriftlErgaenzung
        {
            get
            {
                return this.arbeitsVerhaltenSchriftlErgaenzungField;
            }
            set
            {
                this.arbeitsVerhaltenSchriftlErgaenzungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SozialVerhaltenSchriftlErgaenzung
        {
            get
            {
                return this.sozialVerhaltenSchriftlErgaenzungField;
            }
            set
            {
                this.sozialVerhaltenSchriftlErgaenzungField = value;
            }
        }
        [XmlIgnore()]
        public string Login { get; set; }

        [XmlIgnore()]
        public int? NullableKopfnotenID { get { if (KopfnotenIDSpecified) { return this.KopfnotenID; } else { return null; } } set { this.KopfnotenID = value.GetValueOrDefault(); this.KopfnotenIDSpecified = value.HasValue; } }
        [XmlElement()]
        public string Kompetenz1Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz2Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz3Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz4Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz5Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz6Bezeichnung { get; set; }
        [XmlElement()]
        public string Kompetenz7Bezeichnung { get; set; }
        [XmlElement("KompetenzSchulnoteId1")]
        public int? NullableKompetenzSchulnoteId1 { get; set; }
        [XmlElement("KompetenzSchulnoteId2")]
        public int? NullableKompetenzSchulnoteId2 { get; set; }
        [XmlElement("KompetenzSchulnoteId3")]
        public int? NullableKompetenzSchulnoteId3 { get; set; }
        [XmlElement("KompetenzSchulnoteId4")]
        public int? NullableKompetenzSchulnoteId4 { get; set; }
        [XmlElement("KompetenzSchulnoteId5")]
        public int? NullableKompetenzSchulnoteId5 { get; set; }
        [XmlElement("KompetenzSchulnoteId6")]
        public int? NullableKompetenzSchulnoteId6 { get; set; }
        [XmlElement("KompetenzSchulnoteId7")]
        public int? NullableKompetenzSchulnoteId7 { get; set; }
        #region Properties
        [XmlIgnore()]
        public decimal? NullableDurchschnittsnote { get { if (DurchschnittsnoteSpecified) { return this.Durchschnittsnote; } else { return null; } } set { this.Durchschnittsnote = value.GetValueOrDefault(); this.DurchschnittsnoteSpecified = value.HasValue; } }

        [XmlIgnore()]
        public decimal? NullableGesamtNoteBBU { get { if (GesamtNoteBBUSpecified) { return this.GesamtNoteBBU; } else { return null; } } set { this.GesamtNoteBBU = value.GetValueOrDefault(); this.GesamtNoteBBUSpecified = value.HasValue; } }

        [XmlIgnore()]
        public decimal? NullableZusatznote1 { get { if (Zusatznote1Specified) { return this.Zusatznote1; } else { return null; } } set { this.Zusatznote1 = value.GetValueOrDefault(); this.Zusatznote1Specified = value.HasValue; } }

        [XmlIgnore()]
        public decimal? NullableZusatznote2 { get { if (Zusatznote2Specified) { return this.Zusatznote2; } else { return null; } } set { this.Zusatznote2 = value.GetValueOrDefault(); this.Zusatznote2Specified = value.HasValue; } }

        [XmlIgnore()]
        public decimal? NullableZusatznote3 { get { if (Zusatznote3Specified) { return this.Zusatznote3; } else { return null; } } set { this.Zusatznote3 = value.GetValueOrDefault(); this.Zusatznote3Specified = value.HasValue; } }
        #endregion
    }
}
