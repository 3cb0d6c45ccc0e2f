using System.Xml.Serialization;

// 
// This source code was generated automatically by xsd, Version=4.0.30319.17929.
// 

namespace Cyrono.Enc.Service.BusinessEntities.Common
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class ENC {
    
    private object[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("AbschlussPruefung", typeof(ENCAbschlussPruefung), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("AbschlussTendenz", typeof(AbschlussTendenzType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("BelegteFaecher", typeof(BelegteFaecherType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("EignungEmpfehlungArt", typeof(EignungEmpfehlungArtType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("EncConfigurationItem", typeof(EncConfigurationItemType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Fehlzeiten", typeof(FehlzeitenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("GefaehrdetesFach", typeof(GefaehrdetesFachType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Kopfnoten", typeof(KopfnotenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("KursArt", typeof(KursArtType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Systemeinstellung", typeof(SystemeinstellungType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("KursDaten", typeof(KursDatenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("KursDifferenzierung", typeof(KursDifferenzierungType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("KursOption", typeof(KursOptionType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Kurse", typeof(KurseType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ProjektPruefungen", typeof(ProjektPruefungType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("SchuelerAbschlussArbeitHR", typeof(SchuelerAbschlussArbeitHRType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("SchuelerItem", typeof(SchuelerItemType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Schulnoten", typeof(SchulnotenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("StufeSemesterKursArtBenotungGesperrt", typeof(StufeSemesterKursArtBenotungGesperrtType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Versetzung", typeof(VersetzungType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("VersetzungEignung", typeof(VersetzungEignungType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZentraleAbschlussArbeit", typeof(ZentraleAbschlussArbeitType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabe", typeof(ZentraleAufgabeType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabeNoten", typeof(ZentraleAufgabeNotenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZentraleAufgabeTree", typeof(ZentraleAufgabeTreeType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZeugnisBemerkungen", typeof(ZeugnisBemerkungenType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("ZeugnisBemerkungenDesSchuelers", typeof(ZeugnisBemerkungenDesSchuelersType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("LeistungsdatenKompetenzenFoerderprognose", typeof(LeistungsdatenKompetenzenFoerderprognoseType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("KompetenzenFoerderprognose", typeof(KompetenzFoerderprognoseType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("FoerderprognoseBemerkungDesSchuelers", typeof(FoerderprognoseBemerkungDesSchuelersType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("PruefungsfachSchueler", typeof(PruefungsfachSchuelerType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("PraesentationsFachSchueler", typeof(PraesentationsFachSchuelerType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ENCAbschlussPruefung {
    
    private int schuelerIDField;
    
    private bool schuelerIDFieldSpecified;
    
    private int zentraleAbschlussArbeitIdField;
    
    private string fachlehrerKuerzelField;
    
    private string kursBezeichnungField;
    
    private string usfbkKurznameField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int SchuelerID {
        get {
            return this.schuelerIDField;
        }
        set {
            this.schuelerIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SchuelerIDSpecified {
        get {
            return this.schuelerIDFieldSpecified;
        }
        set {
            this.schuelerIDFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int ZentraleAbschlussArbeitId {
        get {
            return this.zentraleAbschlussArbeitIdField;
        }
        set {
            this.zentraleAbschlussArbeitIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string FachlehrerKuerzel {
        get {
            return this.fachlehrerKuerzelField;
        }
        set {
            this.fachlehrerKuerzelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KursBezeichnung {
        get {
            return this.kursBezeichnungField;
        }
        set {
            this.kursBezeichnungField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string UsfbkKurzname {
        get {
            return this.usfbkKurznameField;
        }
        set {
            this.usfbkKurznameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class StufeSemesterKursArtBenotungGesperrtType {
    
    private int stufeSemesterIDField;
    
    private int kursArtIDField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int StufeSemesterID {
        get {
            return this.stufeSemesterIDField;
        }
        set {
            this.stufeSemesterIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int KursArtID {
        get {
            return this.kursArtIDField;
        }
        set {
            this.kursArtIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SchuelerAbschlussArbeitHRType {
    
    private int zentraleAufgabeIdField;
    
    private int zentraleAbschlussArbeitIdField;
    
    private decimal punkteField;
    
    private int schuelerIdField;
    
    private int halbjahrIdField;
    
    private int fachIdField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int ZentraleAufgabeId {
        get {
            return this.zentraleAufgabeIdField;
        }
        set {
            this.zentraleAufgabeIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int ZentraleAbschlussArbeitId {
        get {
            return this.zentraleAbschlussArbeitIdField;
        }
        set {
            this.zentraleAbschlussArbeitIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Punkte {
        get {
            return this.punkteField;
        }
        set {
            this.punkteField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int SchuelerId {
        get {
            return this.schuelerIdField;
        }
        set {
            this.schuelerIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int HalbjahrId {
        get {
            return this.halbjahrIdField;
        }
        set {
            this.halbjahrIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int FachId {
        get {
            return this.fachIdField;
        }
        set {
            this.fachIdField = value;
        }
    }

    [XmlIgnoreAttribute()]
    public string Login { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class PraesentationsFachSchuelerType {
    
    private int fachIdField;
    
    private int schuelerIdField;
    
    private string fachbezeichnungField;

    private string klassenlehrerKuerzelField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int FachID {
        get {
            return this.fachIdField;
        }
        set {
            this.fachIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int SchuelerID {
        get {
            return this.schuelerIdField;
        }
        set {
            this.schuelerIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Fachbezeichnung {
        get {
            return this.fachbezeichnungField;
        }
        set {
            this.fachbezeichnungField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string KlassenlehrerKuerzel {
        get {
            return this.klassenlehrerKuerzelField;
        }
        set {
            this.klassenlehrerKuerzelField = value;
        }
    }
}

}
