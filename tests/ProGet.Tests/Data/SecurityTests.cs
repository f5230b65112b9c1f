/*
 * Tests users, groups, roles, privileges, API keys, credentials and user directories through the
 * static DB calls. Each test makes its own rows with random names, reads them back, and removes
 * them at the end. Passwords are stored as a SHA-1 hash together with its salt, and login
 * validation is expected to hash the plain password the same way.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Privobex.Data;
using Privobex.ProGet.Data;
using Xunit;

namespace ProGet.Tests.Data
{
    public class SecurityTests
    {
        /// <summary>
        /// "t" plus 20 hex digits from a new GUID gives a 21-character name that no earlier run has
        /// used.
        /// </summary>
        private static string NewName() => "t" + Guid.NewGuid().ToString("N").Substring(0, 20);

        [Fact]
        public void UserInGroupWithPasswordLogsIn()
        {
            var user = NewName();
            var group = NewName();
            // Group membership is passed as a Groups XML fragment. Naming a group that does not
            // exist yet is expected to create it, as the read on the next lines shows.
            DB.Users_CreateOrUpdateUser(user, "Display", "user@example.org", $"<Groups><Group Name=\"{group}\" /></Groups>");

            var read = DB.Users_GetUser(user);
            Assert.Equal("Display", read.Users.Single().Display_Name);
            Assert.Equal(group, read.UserGroups.Single().Group_Name);
            Assert.Equal(user, DB.Users_GetUsersInGroup(group).Single().User_Name);

            var salt = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            // The hash covers the 10 salt bytes followed by the 6 UTF-8 bytes of "secret", 16
            // bytes in total, which SHA-1 reduces to 20 bytes. Users_ValidateLogin takes the plain
            // password, so it must repeat this salt-then-password order to return Yes.
            using (var sha1 = SHA1.Create())
                DB.Users_SetPassword(user, sha1.ComputeHash(salt.Concat(Encoding.UTF8.GetBytes("secret")).ToArray()), salt);

            Assert.Equal(YNIndicator.Yes, DB.Users_ValidateLogin(user, "secret"));
            Assert.Equal(YNIndicator.No, DB.Users_ValidateLogin(user, "wrong"));

            DB.Users_DeleteUser(user);
            DB.Users_DeleteGroup(group);
            Assert.Empty(DB.Users_GetUsersInGroup(group));
        }

        [Fact]
        public void RoleGrantedOnFeedIsAUserPrivilege()
        {
            var user = NewName();
            var feedName = NewName();
            var feedId = DB.Feeds_CreateFeed(feedName, "NuGet");
            var directoryId = DB.UserDirectories_CreateOrUpdateDirectory(NewName(), "<Directory />");
            // Only tasks that can be scoped to a feed are taken, so the role is expected to report
            // FeedScopable_Indicator Yes. Their ids are joined with commas; ids 3 and 7, for
            // example, become "3,7".
            var tasks = DB.Security_GetTasks().Where(t => t.Feed_Scopeable_Indicator == YNIndicator.Yes).Take(2).ToList();
            var roleId = DB.Security_CreateOrUpdateRole(null, NewName(), "role", string.Join(",", tasks.Select(t => t.Task_Id)));

            var role = DB.Security_GetRole(roleId);
            Assert.Equal(YNIndicator.Yes, role.Roles.Single().FeedScopable_Indicator);
            // The sequence comparison expects the role's tasks in the same order as they were
            // taken from Security_GetTasks.
            Assert.Equal(tasks.Select(t => t.Task_Name), role.RoleTasks_Extended.Select(t => t.Task_Name));

            var privilegeId = DB.Security_AddPrivilege(null, directoryId, user, "U", roleId, feedId, "G");
            // The privilege is looked up through the same directory and user name it was granted
            // under. It must carry the feed's name and the role's name.
            var privilege = DB.Security_GetUserPrivileges(directoryId, user, null).Single();
            Assert.Equal(privilegeId, privilege.Privilege_Id);
            Assert.Equal(feedName, privilege.Feed_Name);
            Assert.Equal(role.Roles.Single().Role_Name, privilege.Role_Name);

            // Cleanup runs in reverse order of creation: privilege, role, directory, feed.
            DB.Security_RemovePrivilege(privilegeId);
            Assert.Empty(DB.Security_GetPrivileges(directoryId));
            DB.Security_DeleteRole(roleId);
            DB.UserDirectories_DeleteDirectory(directoryId);
            DB.Feeds_DeleteFeed(feedId);
        }

        [Fact]
        public void ApiKeyRequestIsLoggedAndReadBack()
        {
            var text = NewName();
            var keyId = DB.ApiKeys_CreateOrUpdateApiKey(text, "key", "<Configuration />");
            Assert.Equal(keyId, DB.ApiKeys_GetApiKeyByName(text).ApiKey_Id);

            // The request is logged by key text, not by id, and read back by the id that was
            // returned when the key was created.
            DB.ApiKeys_LogRequest(text, DateTime.Now, "/api/x", "PUT", "127.0.0.1", 201, new byte[] { 1 }, new byte[] { 2 });
            var log = DB.ApiKeys_GetAccessLogs(keyId, 10).Single();
            Assert.Equal("PUT", log.Request_Method);
            Assert.Equal(201, log.Response_StatusCode);
            Assert.Equal(new byte[] { 2 }, DB.ApiKeys_GetAccessLog(log.ApiKeyAccessLog_Id).Response_Body);

            DB.ApiKeys_DeleteApiKey(keyId);
            Assert.Null(DB.ApiKeys_GetApiKey(keyId));
        }

        [Fact]
        public void CredentialIsStoredAndReadByName()
        {
            var name = NewName();
            var id = DB.Credentials_CreateOrUpdateCredential(name, "UsernamePassword", "<Credential />", YNIndicator.Yes);
            // Passing the id updates the existing credential. The null indicator is expected to
            // leave AllowFunctionAccess_Indicator at its earlier Yes.
            DB.Credentials_CreateOrUpdateCredential(name, "UsernamePassword", "<Changed />", null, id);

            var credential = DB.Credentials_GetCredentialByName("UsernamePassword", name);
            Assert.Equal(id, credential.Credential_Id);
            Assert.Equal("<Changed />", credential.Configuration_Xml);
            Assert.Equal(YNIndicator.Yes, credential.AllowFunctionAccess_Indicator);

            // Deleting returns the removed row, so its name can be checked before the lookup by id
            // comes back null.
            Assert.Equal(name, DB.Credentials_DeleteCredential(id).Credential_Name);
            Assert.Null(DB.Credentials_GetCredential(id));
        }

        [Fact]
        public void UserDirectoryIsListed()
        {
            var id = DB.UserDirectories_CreateOrUpdateDirectory(NewName(), "<Directory />");
            var name = NewName();
            // Passing the id renames the existing directory instead of adding a second one.
            DB.UserDirectories_CreateOrUpdateDirectory(name, "<Directory />", id);

            Assert.Equal(name, DB.UserDirectories_GetDirectories().Single(d => d.UserDirectory_Id == id).UserDirectory_Name);

            DB.UserDirectories_DeleteDirectory(id);
            Assert.DoesNotContain(DB.UserDirectories_GetDirectories(), d => d.UserDirectory_Id == id);
        }
    }
}
