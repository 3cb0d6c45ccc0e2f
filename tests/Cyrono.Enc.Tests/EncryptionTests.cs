using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Cyrono.Enc.Encryption;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void DatenWerdenVerschluesseltUndWiederhergestellt()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "beispiel.xml"));
            string[] pws = StringHandler.GenUnPackKey("Schule2024:geheim");
            Assert.Equal(new[] { "Schule2024", "geheim" }, pws);

            XmlHandler.ZipAndEncrypt(doc, pws[0]);

            Assert.Null(doc.SelectSingleNode("//Data/EncConfiguration"));
            Assert.DoesNotContain("<Lehrer>", doc.OuterXml);
            Assert.Equal("12.0", doc.SelectSingleNode("UnzippedFrame/Export/Header/Version").InnerText);
            var falsch = (XmlDocument)doc.Clone();
            Assert.ThrowsAny<Exception>(() => XmlHandler.DecryptAndUnzip(falsch, "Falsch2024"));

            XmlHandler.DecryptAndUnzip(doc, pws[0]);

            var frame = (UnzippedFrame)new XmlSerializer(typeof(UnzippedFrame)).Deserialize(new XmlNodeReader(doc));
            var lehrer = frame.Export.Data.Lehrer.Single(a => a.Kuerzel == "MUE");
            Assert.Equal(pws[1], lehrer.Passwort);
            Assert.Equal(4, frame.Export.Data.Schueler.Length);
        }
    }
}
