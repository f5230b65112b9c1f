using System;
using System.Reflection;
using Privobex.Documentation;
using Privobex.ProGet.Data;
using Privobex.ProGet.Data.Tables;
using Privobex.Serialization;

namespace Privobex.ProGet.Extensibility.Credentials
{
    /// <summary>
    /// Persisted credentials used by an external resource.
    /// </summary>
    [SlimSerializable]
    public abstract class ResourceCredentials
    {
        /// <summary>
        /// Instantiates a persisted resource credential from the database.
        /// </summary>
        /// <typeparam name="TCredential">Type of credential.</typeparam>
        /// <param name="credentialName">Name of the credential as defined in the database.</param>
        /// <returns>The resource credential.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="credentialName" /> is null or empty.</exception>
        /// <exception cref="InvalidOperationException">Credential could not be found.</exception>
        public static TCredential Create<TCredential>(string credentialName)
            where TCredential : ResourceCredentials
        {
            if (string.IsNullOrEmpty(credentialName))
                throw new ArgumentNullException("credentialName");

            return (TCredential)Create(typeof(TCredential).GetCustomAttribute<ScriptAliasAttribute>()?.Alias ?? typeof(TCredential).Name, credentialName);
        }
        /// <summary>
        /// Instantiates a persisted resource credential from the database.
        /// </summary>
        /// <param name="credentialTypeName">Type of credential defined by either the script alias or type name.</param>
        /// <param name="credentialName">Name of the credential as defined in the database.</param>
        /// <returns>The resource credential.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="credentialName" /> is null or empty.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="credentialTypeName" /> is null or empty.</exception>
        /// <exception cref="InvalidOperationException">Credential could not be found.</exception>
        public static ResourceCredentials Create(string credentialTypeName, string credentialName)
        {
            if (string.IsNullOrEmpty(credentialName))
                throw new ArgumentNullException("credentialName");
            if (string.IsNullOrEmpty(credentialTypeName))
                throw new ArgumentNullException("credentialTypeName");

            var credential = DB.Credentials_GetCredentialByName(credentialTypeName, credentialName);
            if (credential == null)
                throw new InvalidOperationException($"Could not find a {credentialTypeName} Resource Credentials named \"{credentialName}\"; this error may occur if you renamed a credential. To resolve, edit this item's configuration, ensure a credential is selected, and then save.");

            return Create(credential);
        }
        /// <summary>
        /// Instantiates a persisted resource credential from the database.
        /// </summary>
        /// <param name="credentialId">Database identifier of the credential.</param>
        /// <returns>The resource credential.</returns>
        /// <exception cref="InvalidOperationException">Credential could not be found.</exception>
        public static ResourceCredentials Create(int credentialId)
        {
            var credential = DB.Credentials_GetCredential(credentialId);
            if (credential == null)
                throw new InvalidOperationException($"Credential (ID={credentialId}) does not exist.");

            return Create(credential);
        }
        /// <summary>
        /// Instantiates a persisted resource credential from the database.
        /// </summary>
        /// <param name="credentialInfo">Credential database entity.</param>
        /// <returns>The resource credential.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="credentialInfo" /> is null.</exception>
        public static ResourceCredentials Create(Privobex.ProGet.Data.Tables.Credentials credentialInfo)
        {
            if (credentialInfo == null)
                throw new ArgumentNullException("credentialInfo");

            return (ResourceCredentials)Persistence.DeserializeFromPersistedObjectXml(credentialInfo.Configuration_Xml);
        }
        /// <summary>
        /// When overridden, gets a description of the credentials in relation to its configured value.
        /// </summary>
        /// <returns>Rich description of the condition.</returns>
        public abstract RichDescription GetDescription();
    }
}
