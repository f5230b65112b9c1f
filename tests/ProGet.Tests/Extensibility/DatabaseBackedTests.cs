/*
 * Tests configuration, credentials, user directories and error logging end to end against the
 * database. Configuration properties are written and read through ProGetConfig, and the stored
 * rows are checked with DB calls. Credentials and a test user directory are serialized to
 * persisted XML, stored as rows, and rebuilt through their Create factories. A database messenger
 * registered on Logger must store errors but not warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privobex.Data;
using Privobex.Diagnostics;
using Privobex.ProGet;
using Privobex.ProGet.Data;
using Privobex.ProGet.Diagnostics;
using Privobex.ProGet.Extensibility;
using Privobex.ProGet.Extensibility.Credentials;
using Privobex.ProGet.Extensibility.UserDirectories;
using Xunit;

namespace ProGet.Tests.Extensibility
{
    /// <summary>
    /// A minimal user directory whose only persisted state is the list of names. TryGetPrincipal
    /// returns a BasicUserInfo for a listed name and null otherwise. FindPrincipals ignores the
    /// search term and returns every name, and no password ever validates.
    /// </summary>
    public sealed class TestUserDirectory : UserDirectoryBase
    {
        [Persistent] public string[] UserNames { get; set; }

        public override string GetDescription() => "Test";
        public override IUserDirectoryUser TryGetAndValidateUser(string userName, string password) => null;
        public override IUserDirectoryPrincipal TryGetPrincipal(string principalName) => this.UserNames.Contains(principalName) ? new BasicUserInfo(principalName) : null;
        public override IEnumerable<IUserDirectoryPrincipal> FindPrincipals(string searchTerm) => this.UserNames.Select(n => new BasicUserInfo(n));
    }

    public class DatabaseBackedTests
    {
        [Fact]
        public void ConfigSectionValuesAreWrittenAndReadBack()
        {
            var host = "h" + Guid.NewGuid().ToString("N");
            ProGetConfig.Proxy.Host = host;
            // One entry contains a comma. It must come back as a single element, so the list is
            // not stored as plain comma-joined text.
            ProGetConfig.Proxy.BypassUrls = new[] { "a,b", host };

            Assert.Equal(host, DB.Configuration_GetValue("Proxy.Host").Value_Text);
            Assert.Equal(host, ProGetConfig.Proxy.Host);
            Assert.Equal(new[] { "a,b", host }, ProGetConfig.Proxy.BypassUrls);
        }

        /// <summary>
        /// "Y" and "false" are read as written. Both the empty string and "junk" give true, which
        /// shows that unreadable values fall back to a default of true.
        /// </summary>
        [Theory]
        [InlineData("Y", true)]
        [InlineData("false", false)]
        [InlineData("", true)]
        [InlineData("junk", true)]
        public void ConfigBooleansAcceptIndicatorsAndFallBackToDefault(string stored, bool expected)
        {
            DB.Configuration_SetValue("Feeds.RecordPackageDeployments", stored);
            // The value was written straight to the database behind ProGetConfig, so the cache is
            // cleared before the property is read.
            ProGetConfig.InvalidateCache();

            Assert.Equal(expected, ProGetConfig.Feeds.RecordPackageDeployments);
        }

        [Fact]
        public void CredentialsAndUserDirectoryComeFromDatabaseRows()
        {
            var name = "c" + Guid.NewGuid().ToString("N").Substring(0, 20);
            var xml = Persistence.SerializeToPersistedObjectXml(new UsernamePasswordCredentials { UserName = "build" });
            var id = new DB.Context(false).Credentials_CreateOrUpdateCredential(name, "UsernamePassword", xml, YNIndicator.No, null);

            Assert.Equal("build", ResourceCredentials.Create<UsernamePasswordCredentials>(name).UserName);
            Assert.Equal("build", ((UsernamePasswordCredentials)ResourceCredentials.Create(id.Value)).UserName);
            // Asking for a credential name that has no row must throw InvalidOperationException
            // rather than return null.
            Assert.Throws<InvalidOperationException>(() => ResourceCredentials.Create("UsernamePassword", name + "x"));

            var dirXml = Persistence.SerializeToPersistedObjectXml(new TestUserDirectory { UserNames = new[] { "ann", "bob" } });
            var dirId = new DB.Context(false).UserDirectories_CreateOrUpdateDirectory(name, dirXml, null);

            var directory = UserDirectoryBase.Create(dirId.Value);
            Assert.Equal("bob", directory.TryGetUser("bob").Name);
            Assert.Null(directory.TryGetUser("carl"));
        }

        [Fact]
        public void ErrorsAreLoggedToTheDatabase()
        {
            Logger.AddMessenger(new DatabaseErrorMessenger());
            var text = "error " + Guid.NewGuid();

            Logger.Log(MessageLevel.Error, text, "Tests");
            Logger.Log(MessageLevel.Warning, "warning " + text, "Tests");

            // Both messages end with the same GUID text, so this filter would catch both. Single
            // then proves that only the error was stored and the warning was not.
            var logged = DB.LogMessages_GetMessages(1000, YNIndicator.Yes, "Tests").Where(m => m.Message_Text.EndsWith(text)).ToList();
            Assert.Equal(text, logged.Single().Message_Text);
            Assert.Equal((int)MessageLevel.Error, logged.Single().Message_Level);
        }
    }
}
