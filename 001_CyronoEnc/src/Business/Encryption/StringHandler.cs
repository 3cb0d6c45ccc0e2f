using System.Linq;

namespace Cyrono.Enc.Encryption
{
    /// <summary>
    /// Splits the password typed at login into the file key and the teacher's own password.
    /// </summary>
    public static class StringHandler
    {
        /// <summary>
        /// The typed password has the form "Dateischluessel:Lehrerpasswort", split at the first ':'.
        /// [0] is the file key that every teacher of a file shares (it encrypts the Data part),
        /// [1] is the teacher's own password, compared with Lehrer.Passwort.
        /// Without a ':' the key part is empty, which <see cref="IsPwValid"/> refuses.
        /// </summary>
        public static string[] GenUnPackKey(string pw)
        {
            pw = pw ?? string.Empty;
            int index = pw.IndexOf(':');
            return index < 0
                ? new[] { string.Empty, pw }
                : new[] { pw.Substring(0, index), pw.Substring(index + 1) };
        }

        /// <summary>
        /// A file key has at least 8 characters, letters and digits only.
        /// </summary>
        public static bool IsPwValid(string key)
        {
            return key != null && key.Length >= 8 && key.All(char.IsLetterOrDigit);
        }
    }
}
