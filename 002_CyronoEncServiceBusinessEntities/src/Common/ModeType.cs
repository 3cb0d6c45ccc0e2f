namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum ModeType
    {
        /// <remarks/>
        Note,
        /// <remarks/>
        ZentraleAbschlussArbeit,
    }
}
