/*
 * Runs the DB data-access methods against the database they connect to and checks three paths. A
 * configuration value written twice is read back once. A procedure's several result sets fill the
 * matching lists, with YNIndicator columns converted. A login check returns its value through both
 * the blocking and the async call. Each test makes its names unique with a fresh GUID, so rows
 * left by earlier runs do not clash.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data;
using Xunit;

namespace ProGet.Tests.Data
{
    public class DataLayerTests
    {
        [Fact]
        public void ConfigurationValueWrittenIsReadBack()
        {
            var key = "Test." + Guid.NewGuid().ToString("N");
            DB.Configuration_SetValue(key, "one");
            DB.Configuration_SetValue(key.ToUpperInvariant(), "two");

            // Single matches the key as first written, and that row must hold "two". Had the
            // upper-case write added its own row, that row would not match and this one would
            // still hold "one". So keys compare without case, and an update keeps the stored
            // spelling.
            Assert.Equal("two", DB.Configuration_GetConfiguration().Single(c => c.Key_Name == key).Value_Text);
            Assert.Equal("two", DB.Configuration_GetValue(key).Value_Text);
        }

        [Fact]
        public async Task ResultSetsFillOutputsAndYNColumns()
        {
            var user = "u" + Guid.NewGuid().ToString("N");
            DB.Users_CreateOrUpdateUser(user, "Test User", null, "<Groups><Group Name=\"" + user + "a\"/><Group Name=\"" + user + "b\"/></Groups>");

            var result = DB.Users_GetUser(user);
            Assert.Equal("Test User", result.Users.Single().Display_Name);
            Assert.Equal(YNIndicator.No, result.Users.Single().LegacyPassword_Indicator);
            Assert.Equal(new[] { user + "a", user + "b" }, result.UserGroups.Select(g => g.Group_Name));

            var asyncResult = await new DB.Context(false).Users_GetUserAsync(user);
            Assert.Equal(2, asyncResult.UserGroups.Count);
        }

        [Fact]
        public async Task OutputParameterComesBack()
        {
            var user = "u" + Guid.NewGuid().ToString("N");
            DB.Users_CreateOrUpdateUser(user, null, null, null);

            // Yes goes in and No is expected back, so the result cannot simply echo the argument;
            // a user created with only null details fails a wrong password on both the blocking
            // and the async path.
            Assert.Equal(YNIndicator.No, DB.Users_ValidateLogin(user, "wrong", YNIndicator.Yes));
            Assert.Equal(YNIndicator.No, await new DB.Context(false).Users_ValidateLoginAsync(user, "wrong", YNIndicator.Yes));
        }
    }
}
