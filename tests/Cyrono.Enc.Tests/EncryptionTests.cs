/*
 * Checks that a document zipped and encrypted with one key is refused when it is decrypted and
 * unzipped with another; any exception counts as the refusal.
 */
using System;
using System.IO;
using System.Xml;
using Cyrono.Enc.Encryption;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void Data_encrypted_under_one_file_key_is_refused_under_another()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "beispiel.xml"));

            XmlHandler.ZipAndEncrypt(doc, "Schule2024");

            Assert.ThrowsAny<Exception>(() => XmlHandler.DecryptAndUnzip(doc, "Falsch2024"));
        }
    }
}
