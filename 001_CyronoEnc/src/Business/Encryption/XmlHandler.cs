/*
 * Both methods rewrite the Data node of the given XmlDocument in place: one turns its inner XML
 * into a single Base64 text node, and the other parses that text back into child nodes. They must
 * agree on the byte layout, and both get their key from CreateAes. Salt length, iteration count or
 * key size can therefore change only on both sides at once, and files written before such a change
 * no longer open.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Cyrono.Enc.Encryption
{
    /// <summary>
    /// Encrypts the Data part of a data file in place; the header stays plain.
    /// The encrypted Data holds Base64 of salt (16 bytes), IV (16 bytes) and the AES cipher text
    /// of the GZip-compressed inner XML; the AES key is derived from the file key with
    /// Rfc2898DeriveBytes (SHA256) and the salt.
    /// </summary>
    public static class XmlHandler
    {
        private const string DataPfad = "/UnzippedFrame/Export/Data";
        private const int SaltLaenge = 16;
        /// <summary>
        /// Files decrypt only with the iteration count they were written with.
        /// </summary>
        private const int Iterationen = 10000;

        public static void ZipAndEncrypt(XmlDocument doc, string key)
        {
            XmlNode data = doc.SelectSingleNode(DataPfad);
            byte[] salt = new byte[SaltLaenge];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            using (Aes aes = CreateAes(key, salt))
            using (var output = new MemoryStream())
            {
                // The salt and then the IV go first as plain bytes, at offsets 0 and 16, where
                // DecryptAndUnzip reads them back.
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                // The data is compressed before it is encrypted; leaving both usings flushes the
                // last padded block into output before ToArray reads it.
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                using (var zip = new GZipStream(crypto, CompressionMode.Compress))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(data.InnerXml);
                    zip.Write(plain, 0, plain.Length);
                }
                data.InnerText = Convert.ToBase64String(output.ToArray());
            }
        }

        public static void DecryptAndUnzip(XmlDocument doc, string key)
        {
            XmlNode data = doc.SelectSingleNode(DataPfad);
            byte[] bytes = Convert.FromBase64String(data.InnerText);
            byte[] salt = new byte[SaltLaenge];
            Array.Copy(bytes, salt, SaltLaenge);
            using (Aes aes = CreateAes(key, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(bytes, SaltLaenge, iv, 0, iv.Length);
                aes.IV = iv;
                // With AES's 128-bit block the IV is 16 bytes, so start is 16 + 16 = 32 and the
                // cipher text is everything after that offset.
                int start = SaltLaenge + iv.Length;
                using (var input = new MemoryStream(bytes, start, bytes.Length - start))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var zip = new GZipStream(crypto, CompressionMode.Decompress))
                using (var reader = new StreamReader(zip, Encoding.UTF8))
                {
                    // Assigning InnerXml parses the text back into child nodes of Data.
                    data.InnerXml = reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(key, salt, Iterationen, HashAlgorithmName.SHA256))
            {
                // 32 bytes make an AES-256 key; DecryptAndUnzip later overwrites the IV that
                // Aes.Create gave.
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
