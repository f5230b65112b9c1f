using System.Security;

namespace Privobex.ProGet.Feeds
{
    partial class Connector
    {
        /// <summary>
        /// Returns the connector's stored password (UTF-8 bytes) as a read-only secure string, or null if none is stored.
        /// </summary>
        private static SecureString GetSecureString(byte[] passwordBytes)
        {
            if (passwordBytes == null)
                return null;

            var password = new SecureString();
            foreach (var c in PrivobexLib.UTF8Encoding.GetChars(passwordBytes))
                password.AppendChar(c);

            password.MakeReadOnly();
            return password;
        }
    }
}
