/*
 * Exposes a set of stored procedures as typed methods on the partial database Context: roles,
 * tasks, user privileges, user directories, users, groups, passwords, login checks and one VSIX
 * package upsert. Every method builds a GenericDbParameter array whose names, DbTypes, sizes and
 * directions must match the procedure's signature, then passes it to a base executor.
 * EnumerateTable and ExecuteTableAsync serve single result sets, Execute or ExecuteAsync with
 * StrongDataReader serve procedures returning two sets, ExecuteNonQuery serves commands, and
 * output values are read back from the array by position. Synchronous and asynchronous versions of
 * a method build identical arrays, so an edit to one must be copied to the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using Privobex.Data;
using System.Security.Cryptography;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {
            /// <summary>
            /// Runs Security_GetRole for one role id and returns both result sets it produces in a
            /// single Outputs object. The first set goes into Roles and the second into
            /// RoleTasks_Extended. The nullable id is boxed as it stands, so a null Role_Id reaches
            /// GenericDbParameter as a null object rather than being rejected here.
            /// </summary>
            public Outputs.Security_GetRole Security_GetRole(int? Role_Id)
            {
                // Fixed-width types such as Int32 are declared with size 0 throughout this file;
                // only string and binary parameters carry a length.
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Role_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Role_Id),
                };
                // The outputs object is created before the command runs so that each result set
                // can be assigned to it in the order the reader delivers them.
                var outputs = new Outputs.Security_GetRole();
                using (var r = this.Execute("Security_GetRole", extValues))
                {
                    // ToList reads every row of the current set now, before NextResult moves the
                    // shared reader on; a sequence enumerated later would read from whatever set
                    // the reader was then positioned on.
                    outputs.Roles = Privobex.Data.StrongDataReader.Read<Tables.Roles>(r).ToList();
                    // Advances to the second result set; swapping this call with the Read below
                    // would map role rows onto RoleTasks_Extended.
                    r.Reader.NextResult();
                    outputs.RoleTasks_Extended = Privobex.Data.StrongDataReader.Read<Tables.RoleTasks_Extended>(r).ToList();
                    // Moves the reader past the last set consumed; the boolean that NextResult
                    // returns is not inspected anywhere in this method.
                    r.Reader.NextResult();
                }
                return outputs;
            }
            /// <summary>
            /// Async twin of Security_GetRole with the same parameter and the same two-set order.
            /// ConfigureAwait(false) on every await lets continuations run without returning to the
            /// caller's synchronization context.
            /// </summary>
            public async Task<Outputs.Security_GetRole> Security_GetRoleAsync(int? Role_Id)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Role_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Role_Id),
                };
                var outputs = new Outputs.Security_GetRole();
                // The reader returned by ExecuteAsync is disposed by the using block only after
                // both sets have been read, so nothing may return early from inside the block with
                // a partly filled outputs object and expect the reader to stay open.
                using (var r = await this.ExecuteAsync("Security_GetRole", extValues).ConfigureAwait(false))
                {
                    // ReadAllAsync already yields a complete list, so no ToList is needed; the
                    // await finishes this set before the cursor moves on.
                    outputs.Roles = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Roles>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                    outputs.RoleTasks_Extended = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.RoleTasks_Extended>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return outputs;
            }
            
            /// <summary>
            /// Same two-set shape as Security_GetRole but for every role, taking no parameters.
            /// </summary>
            public Outputs.Security_GetRoles Security_GetRoles()
            {
                // An empty array, not null, is passed when a procedure has no parameters; every
                // parameterless method in this file follows that pattern.
                var extValues = new GenericDbParameter[]
                {
                };
                // Roles and RoleTasks_Extended are filled in the same order as in
                // Security_GetRole, so the procedure must return the role rows first.
                var outputs = new Outputs.Security_GetRoles();
                using (var r = this.Execute("Security_GetRoles", extValues))
                {
                    outputs.Roles = Privobex.Data.StrongDataReader.Read<Tables.Roles>(r).ToList();
                    r.Reader.NextResult();
                    outputs.RoleTasks_Extended = Privobex.Data.StrongDataReader.Read<Tables.RoleTasks_Extended>(r).ToList();
                    r.Reader.NextResult();
                }
                return outputs;
            }
            /// <summary>
            /// Async form of Security_GetRoles; it reads the same two sets in the same order.
            /// </summary>
            public async Task<Outputs.Security_GetRoles> Security_GetRolesAsync()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                var outputs = new Outputs.Security_GetRoles();
                using (var r = await this.ExecuteAsync("Security_GetRoles", extValues).ConfigureAwait(false))
                {
                    outputs.Roles = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Roles>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                    outputs.RoleTasks_Extended = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.RoleTasks_Extended>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return outputs;
            }
            
            /// <summary>
            /// Returns the single result set of Security_GetTasks as Tables.Tasks rows through
            /// EnumerateTable; when rows are actually read depends on that base method.
            /// </summary>
            public IEnumerable<Tables.Tasks> Security_GetTasks()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.EnumerateTable<Tables.Tasks>("Security_GetTasks", extValues);
            }
            /// <summary>
            /// The async form returns the base Task directly instead of awaiting it, and its result
            /// type is IList rather than IEnumerable.
            /// </summary>
            public Task<IList<Tables.Tasks>> Security_GetTasksAsync()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.ExecuteTableAsync<Tables.Tasks>("Security_GetTasks", extValues);
            }
            
            /// <summary>
            /// Looks up privilege rows for a user, identified by a directory id, a user name of up
            /// to 255 characters and a comma-separated list of group names.
            /// </summary>
            public IEnumerable<Tables.Privileges_Extended> Security_GetUserPrivileges(int? UserDirectory_Id, string User_Name, string GroupNames_Csv)
            {
                // GroupNames_Csv is given size -1, which ADO.NET providers such as SqlClient treat
                // as a max-length string, so a long group list is not limited to a fixed width the
                // way User_Name is limited to 255.
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Id),
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@GroupNames_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, (object)GroupNames_Csv),
                };
                return this.EnumerateTable<Tables.Privileges_Extended>("Security_GetUserPrivileges", extValues);
            }
            /// <summary>
            /// Async twin of Security_GetUserPrivileges; the three parameters must stay in the same
            /// names, types and sizes.
            /// </summary>
            public Task<IList<Tables.Privileges_Extended>> Security_GetUserPrivilegesAsync(int? UserDirectory_Id, string User_Name, string GroupNames_Csv)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Id),
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@GroupNames_Csv", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, (object)GroupNames_Csv),
                };
                return this.ExecuteTableAsync<Tables.Privileges_Extended>("Security_GetUserPrivileges", extValues);
            }
            
            /// <summary>
            /// Deletes one privilege by id through ExecuteNonQuery; nothing is returned, so whether
            /// a row actually existed cannot be learned from this call.
            /// </summary>
            public void Security_RemovePrivilege(int? Privilege_Id)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Privilege_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Privilege_Id),
                };
                base.ExecuteNonQuery("Security_RemovePrivilege", extValues);
            }
            /// <summary>
            /// Hands back the base task unawaited, so any exception from the command surfaces when
            /// the caller awaits the returned Task.
            /// </summary>
            public Task Security_RemovePrivilegeAsync(int? Privilege_Id)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Privilege_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Privilege_Id),
                };
                return base.ExecuteNonQueryAsync("Security_RemovePrivilege", extValues);
            }
            
            /// <summary>
            /// Calls UserDirectories_CreateOrUpdateDirectory with a name of up to 50 characters and
            /// an XML configuration string. UserDirectory_Id is InputOutput: the caller's value
            /// goes in, it defaults to null when omitted, and the value the procedure leaves in
            /// that parameter is returned.
            /// </summary>
            public int? UserDirectories_CreateOrUpdateDirectory(string UserDirectory_Name, string UserDirectory_Configuration, int? UserDirectory_Id = null)
            {
                // The order of this array is load-bearing, because the result is read back from
                // element 2; inserting a parameter before @UserDirectory_Id would make the method
                // return the wrong value.
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)UserDirectory_Name),
                    new GenericDbParameter("@UserDirectory_Configuration", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Configuration),
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, (object)UserDirectory_Id),
                };
                // Output parameters are populated only after the command completes, which is why
                // the value is read after this call and not from the array beforehand.
                base.ExecuteNonQuery("UserDirectories_CreateOrUpdateDirectory", extValues);
                // A DBNull output becomes null. Any other value is unboxed with a cast to int?,
                // which succeeds only if the provider hands back a boxed Int32; for example, a
                // boxed 12 returns 12, while a boxed Int64 would throw InvalidCastException.
                return (System.Convert.IsDBNull(extValues[2].Value)) ? null : (int?)extValues[2].Value;
            }
            /// <summary>
            /// Async twin of UserDirectories_CreateOrUpdateDirectory with an identical parameter
            /// array.
            /// </summary>
            public Task<int?> UserDirectories_CreateOrUpdateDirectoryAsync(string UserDirectory_Name, string UserDirectory_Configuration, int? UserDirectory_Id = null)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)UserDirectory_Name),
                    new GenericDbParameter("@UserDirectory_Configuration", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Configuration),
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.InputOutput, (object)UserDirectory_Id),
                };
                // Passes 2 to ExecuteScalarAsync, the same array position the sync version reads
                // @UserDirectory_Id from, so both versions must change together if the array is
                // reordered.
                return base.ExecuteScalarAsync<int?>("UserDirectories_CreateOrUpdateDirectory", extValues, 2);
            }
            
            /// <summary>
            /// Deletes a user directory by id; any cascading effect on users or privileges belongs
            /// to the procedure and is not handled here.
            /// </summary>
            public void UserDirectories_DeleteDirectory(int? UserDirectory_Id)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Id),
                };
                base.ExecuteNonQuery("UserDirectories_DeleteDirectory", extValues);
            }
            public Task UserDirectories_DeleteDirectoryAsync(int? UserDirectory_Id)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@UserDirectory_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)UserDirectory_Id),
                };
                return base.ExecuteNonQueryAsync("UserDirectories_DeleteDirectory", extValues);
            }
            
            /// <summary>
            /// Returns all user directory rows from the single result set of
            /// UserDirectories_GetDirectories.
            /// </summary>
            public IEnumerable<Tables.UserDirectories> UserDirectories_GetDirectories()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.EnumerateTable<Tables.UserDirectories>("UserDirectories_GetDirectories", extValues);
            }
            /// <summary>
            /// Async form returning the directory rows as an IList.
            /// </summary>
            public Task<IList<Tables.UserDirectories>> UserDirectories_GetDirectoriesAsync()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.ExecuteTableAsync<Tables.UserDirectories>("UserDirectories_GetDirectories", extValues);
            }
            
            /// <summary>
            /// Creates a group named by a Unicode string declared at 50 characters.
            /// </summary>
            public void Users_CreateGroup(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                base.ExecuteNonQuery("Users_CreateGroup", extValues);
            }
            /// <summary>
            /// Async twin of Users_CreateGroup with the same single parameter.
            /// </summary>
            public Task Users_CreateGroupAsync(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                return base.ExecuteNonQueryAsync("Users_CreateGroup", extValues);
            }
            
            /// <summary>
            /// Creates or updates a user in one call. Display_Name is Unicode and limited to 100
            /// characters, while Email_Address is sent as a non-Unicode AnsiString of up to 250.
            /// Group membership travels as an XML string in Groups_Xml instead of a list, so
            /// callers must build that XML in the shape the procedure reads.
            /// </summary>
            public void Users_CreateOrUpdateUser(string User_Name, string Display_Name, string Email_Address, string Groups_Xml)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Display_Name", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, (object)Display_Name),
                    new GenericDbParameter("@Email_Address", System.Data.DbType.AnsiString, 250, System.Data.ParameterDirection.Input, (object)Email_Address),
                    new GenericDbParameter("@Groups_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, (object)Groups_Xml),
                };
                base.ExecuteNonQuery("Users_CreateOrUpdateUser", extValues);
            }
            /// <summary>
            /// Async twin of Users_CreateOrUpdateUser; the four parameter declarations must match
            /// the sync version.
            /// </summary>
            public Task Users_CreateOrUpdateUserAsync(string User_Name, string Display_Name, string Email_Address, string Groups_Xml)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Display_Name", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, (object)Display_Name),
                    new GenericDbParameter("@Email_Address", System.Data.DbType.AnsiString, 250, System.Data.ParameterDirection.Input, (object)Email_Address),
                    new GenericDbParameter("@Groups_Xml", System.Data.DbType.Xml, 0, System.Data.ParameterDirection.Input, (object)Groups_Xml),
                };
                return base.ExecuteNonQueryAsync("Users_CreateOrUpdateUser", extValues);
            }
            
            /// <summary>
            /// Deletes a group by name, using the same Unicode, 50-character declaration as
            /// Users_CreateGroup.
            /// </summary>
            public void Users_DeleteGroup(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                base.ExecuteNonQuery("Users_DeleteGroup", extValues);
            }
            /// <summary>
            /// Async twin of Users_DeleteGroup.
            /// </summary>
            public Task Users_DeleteGroupAsync(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.String, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                return base.ExecuteNonQueryAsync("Users_DeleteGroup", extValues);
            }
            
            /// <summary>
            /// Deletes a user by name, declared as a Unicode string of up to 255 characters like
            /// every other User_Name parameter here.
            /// </summary>
            public void Users_DeleteUser(string User_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                };
                base.ExecuteNonQuery("Users_DeleteUser", extValues);
            }
            /// <summary>
            /// Async twin of Users_DeleteUser.
            /// </summary>
            public Task Users_DeleteUserAsync(string User_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                };
                return base.ExecuteNonQueryAsync("Users_DeleteUser", extValues);
            }
            
            /// <summary>
            /// Returns the single result set of Users_GetGroups as Tables.Groups rows.
            /// </summary>
            public IEnumerable<Tables.Groups> Users_GetGroups()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.EnumerateTable<Tables.Groups>("Users_GetGroups", extValues);
            }
            /// <summary>
            /// Async form returning the group rows as an IList.
            /// </summary>
            public Task<IList<Tables.Groups>> Users_GetGroupsAsync()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                return this.ExecuteTableAsync<Tables.Groups>("Users_GetGroups", extValues);
            }
            
            /// <summary>
            /// Loads one user by name together with that user's group rows. The procedure must
            /// return the user set first and the group membership set second, matching the read
            /// order below.
            /// </summary>
            public Outputs.Users_GetUser Users_GetUser(string User_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                };
                var outputs = new Outputs.Users_GetUser();
                using (var r = this.Execute("Users_GetUser", extValues))
                {
                    // Materialized with ToList before the reader advances, for the same reason as
                    // in Security_GetRole.
                    outputs.Users = Privobex.Data.StrongDataReader.Read<Tables.Users>(r).ToList();
                    r.Reader.NextResult();
                    outputs.UserGroups = Privobex.Data.StrongDataReader.Read<Tables.UserGroups>(r).ToList();
                    r.Reader.NextResult();
                }
                return outputs;
            }
            /// <summary>
            /// Async twin of Users_GetUser; it reads Users then UserGroups in the same order.
            /// </summary>
            public async Task<Outputs.Users_GetUser> Users_GetUserAsync(string User_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                };
                var outputs = new Outputs.Users_GetUser();
                using (var r = await this.ExecuteAsync("Users_GetUser", extValues).ConfigureAwait(false))
                {
                    outputs.Users = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Users>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                    outputs.UserGroups = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.UserGroups>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return outputs;
            }
            
            /// <summary>
            /// Same two-set shape as Users_GetUser but over every user, so UserGroups here holds
            /// membership rows for all returned users.
            /// </summary>
            public Outputs.Users_GetUsers Users_GetUsers()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                var outputs = new Outputs.Users_GetUsers();
                using (var r = this.Execute("Users_GetUsers", extValues))
                {
                    outputs.Users = Privobex.Data.StrongDataReader.Read<Tables.Users>(r).ToList();
                    r.Reader.NextResult();
                    outputs.UserGroups = Privobex.Data.StrongDataReader.Read<Tables.UserGroups>(r).ToList();
                    r.Reader.NextResult();
                }
                return outputs;
            }
            /// <summary>
            /// Async form of Users_GetUsers with the identical read sequence.
            /// </summary>
            public async Task<Outputs.Users_GetUsers> Users_GetUsersAsync()
            {
                var extValues = new GenericDbParameter[]
                {
                };
                var outputs = new Outputs.Users_GetUsers();
                using (var r = await this.ExecuteAsync("Users_GetUsers", extValues).ConfigureAwait(false))
                {
                    outputs.Users = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.Users>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                    outputs.UserGroups = await Privobex.Data.StrongDataReader.ReadAllAsync<Tables.UserGroups>(r).ConfigureAwait(false);
                    await r.Reader.NextResultAsync().ConfigureAwait(false);
                }
                return outputs;
            }
            
            /// <summary>
            /// Returns the users belonging to one group. Here Group_Name is declared as a
            /// non-Unicode AnsiString, whereas Users_CreateGroup and Users_DeleteGroup send it as a
            /// Unicode String.
            /// </summary>
            public IEnumerable<Tables.Users> Users_GetUsersInGroup(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.AnsiString, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                return this.EnumerateTable<Tables.Users>("Users_GetUsersInGroup", extValues);
            }
            /// <summary>
            /// Async twin of Users_GetUsersInGroup; it keeps the AnsiString declaration.
            /// </summary>
            public Task<IList<Tables.Users>> Users_GetUsersInGroupAsync(string Group_Name)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Group_Name", System.Data.DbType.AnsiString, 50, System.Data.ParameterDirection.Input, (object)Group_Name),
                };
                return this.ExecuteTableAsync<Tables.Users>("Users_GetUsersInGroup", extValues);
            }
            
            /// <summary>
            /// Stores password and salt bytes for a user. The bytes are produced by the caller and
            /// pass through unchanged, declared as binary parameters of 20 and 10 bytes, so callers
            /// must supply arrays that fit those sizes.
            /// </summary>
            public void Users_SetPassword(string User_Name, byte[] Password_Bytes, byte[] Salt_Bytes)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Password_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, (object)Password_Bytes),
                    new GenericDbParameter("@Salt_Bytes", System.Data.DbType.Binary, 10, System.Data.ParameterDirection.Input, (object)Salt_Bytes),
                };
                base.ExecuteNonQuery("Users_SetPassword", extValues);
            }
            /// <summary>
            /// Async twin of Users_SetPassword with the same 20- and 10-byte binary declarations.
            /// </summary>
            public Task Users_SetPasswordAsync(string User_Name, byte[] Password_Bytes, byte[] Salt_Bytes)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Password_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, (object)Password_Bytes),
                    new GenericDbParameter("@Salt_Bytes", System.Data.DbType.Binary, 10, System.Data.ParameterDirection.Input, (object)Salt_Bytes),
                };
                return base.ExecuteNonQueryAsync("Users_SetPassword", extValues);
            }
            
            /// <summary>
            /// Sends a user name and a plain-text password to Users_ValidateLogin and returns the
            /// indicator the procedure writes back. The password is declared as a non-Unicode
            /// string of up to 20 characters. Validated_Indicator is an InputOutput parameter of
            /// one fixed character, and the optional argument supplies its input value.
            /// </summary>
            public Privobex.Data.YNIndicator? Users_ValidateLogin(string User_Name, string Password_Text, Privobex.Data.YNIndicator? Validated_Indicator = null)
            {
                // An indicator value is sent as its ToString() text and a missing one as null, so
                // the result of YNIndicator.ToString must fit the declared single character.
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Password_Text", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, (object)Password_Text),
                    new GenericDbParameter("@Validated_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.InputOutput, (object)(Validated_Indicator.HasValue ? Validated_Indicator.Value.ToString() : null)),
                };
                // The indicator is readable only after the command has executed, so it is taken
                // from element 2 of the array afterwards.
                base.ExecuteNonQuery("Users_ValidateLogin", extValues);
                // DBNull maps to null. Otherwise the value is first cast to string, which throws
                // if the provider returns another type, and then converted with YNIndicator's
                // explicit conversion from string.
                return (System.Convert.IsDBNull(extValues[2].Value)) ? null : (Privobex.Data.YNIndicator?)(Privobex.Data.YNIndicator)((string)extValues[2].Value);
            }
            /// <summary>
            /// Async twin of Users_ValidateLogin. It passes array position 2 to ExecuteScalarAsync,
            /// so the conversion to YNIndicator? is performed inside that generic base method and
            /// not with the explicit string cast used in the sync version.
            /// </summary>
            public Task<Privobex.Data.YNIndicator?> Users_ValidateLoginAsync(string User_Name, string Password_Text, Privobex.Data.YNIndicator? Validated_Indicator = null)
            {
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@User_Name", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, (object)User_Name),
                    new GenericDbParameter("@Password_Text", System.Data.DbType.AnsiString, 20, System.Data.ParameterDirection.Input, (object)Password_Text),
                    new GenericDbParameter("@Validated_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.InputOutput, (object)(Validated_Indicator.HasValue ? Validated_Indicator.Value.ToString() : null)),
                };
                return base.ExecuteScalarAsync<Privobex.Data.YNIndicator?>("Users_ValidateLogin", extValues, 2);
            }
            
            /// <summary>
            /// Inserts or updates one VSIX package row for a feed. The version is passed as four
            /// separate integers, tags as a comma-separated Unicode string of up to 100 characters,
            /// and paths as non-Unicode strings of up to 100. The manifest is binary with no length
            /// limit, the package hash is binary of 20 bytes, and the size is a 64-bit integer.
            /// </summary>
            public void VsixPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Id, int? Major_Number, int? Minor_Number, int? Build_Number, int? Revision_Number, string Tags_Csv, string DisplayName_Text, string Icon_Path, string PreviewImage_Path, string Author_Text, string Description_Text, byte[] Manifest_Bytes, DateTime? Published_Date, Privobex.Data.YNIndicator? Cached_Indicator, byte[] PackageHash_Bytes, long? Package_Size)
            {
                // All 17 parameters are Input only, so the method learns nothing back from the
                // procedure; their order and declarations must match what
                // VsixPackages_CreateOrUpdatePackage expects by name.
                var extValues = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Feed_Id),
                    new GenericDbParameter("@Package_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, (object)Package_Id),
                    new GenericDbParameter("@Major_Number", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Major_Number),
                    new GenericDbParameter("@Minor_Number", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Minor_Number),
                    new GenericDbParameter("@Build_Number", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Build_Number),
                    new GenericDbParameter("@Revision_Number", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, (object)Revision_Number),
                    new GenericDbParameter("@Tags_Csv", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, (object)Tags_Csv),
                    new GenericDbParameter("@DisplayName_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, (object)DisplayName_Text),
                    new GenericDbParameter("@Icon_Path", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, (object)Icon_Path),
                    new GenericDbParameter("@PreviewImage_Path", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, (object)PreviewImage_Path),
                    new GenericDbParameter("@Author_Text", System.Data.DbType.String, 100, System.Data.ParameterDirection.Input, (object)Author_Text),
                    new GenericDbParameter("@Description_Text", System.Data.DbType.String, 1000, System.Data.ParameterDirection.Input, (object)Description_Text),
                    new GenericDbParameter("@Manifest_Bytes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, (object)Manifest_Bytes),
                    new GenericDbParameter("@Published_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, (object)Published_Date),
                    new GenericDbParameter("@Cached_Indicator", System.Data.DbType.AnsiStringFixedLength, 1, System.Data.ParameterDirection.Input, (object)(Cached_Indicator.HasValue ? Cached_Indicator.Value.ToString() : null)),
                    new GenericDbParameter("@PackageHash_Bytes", System.Data.DbType.Binary, 20, System.Data.ParameterDirection.Input, (object)PackageHash_Bytes),
                    new GenericDbParameter("@Package_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, (object)Package_Size),
                };
                // Runs the upsert as a non-query; any failure raised by the base executor
                // propagates to the caller unchanged.
                base.ExecuteNonQuery("VsixPackages_CreateOrUpdatePackage", extValues);
            }
        }
    }
}
