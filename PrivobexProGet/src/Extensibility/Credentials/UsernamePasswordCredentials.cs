using System;
using System.ComponentModel;
using System.Security;
using Privobex.Documentation;
using Privobex.ProGet.Web;
using Privobex.Serialization;

namespace Privobex.ProGet.Extensibility.Credentials
{
    /// <summary>
    /// Represents credentials with a username and password that are used by an external resource.
    /// </summary>
    [ScriptAlias("UsernamePassword")]
    [DisplayName("Username & Password")]
    [Description("Credentials that represent a username and password, such as a Windows domain account.")]
    public sealed class UsernamePasswordCredentials : ResourceCredentials, IEquatable<UsernamePasswordCredentials>
    {
        /// <summary>
        /// Gets or sets the username associated with the credential set.
        /// </summary>
        [Persistent]
        [DisplayName("User name")]
        [Description("For use with Windows, the username should be fully-qualified either with the NETBIOS name (i.e. DOMAIN\\user) or FQDN (i.e. user@domain).")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password associated with the credential set.
        /// </summary>
        [Persistent(Encrypted = true)]
        [FieldEditMode(FieldEditMode.Password)]
        public SecureString Password { get; set; }

        /// <summary>
        /// Gets a description of the credentials in relation to its configured value.
        /// </summary>
        /// <returns>Rich description of the condition.</returns>
        public override RichDescription GetDescription()
        {
            return new RichDescription(this.UserName);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/>, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="UsernamePasswordCredentials" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(UsernamePasswordCredentials other) => Equals(this, other);
        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) => Equals(this, obj as UsernamePasswordCredentials);
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            var password = ToPlainString(this.Password);
            return (this.UserName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.UserName)) ^ (password == null ? 0 : StringComparer.Ordinal.GetHashCode(password));
        }
        private static string ToPlainString(SecureString value) => value == null ? null : new System.Net.NetworkCredential(string.Empty, value).Password;
        private static bool Equals(UsernamePasswordCredentials x, UsernamePasswordCredentials y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            return StringComparer.OrdinalIgnoreCase.Equals(x.UserName, y.UserName) && StringComparer.Ordinal.Equals(ToPlainString(x.Password), ToPlainString(y.Password));
        }
    }
}
