/*
 * Wraps named stored procedures for RubyGems feed data, scheduled tasks and security privileges
 * and roles as methods on the partial Context class. Each method fills a fixed-size
 * GenericDbParameter array, giving each entry a name, type, size, direction and value, then passes
 * that array and the procedure name to an inherited execute helper. Most operations come as a
 * blocking method and an async twin that build identical arrays; blocking reads use EnumerateTable
 * and async reads use ExecuteTableAsync. Where a procedure returns an id through an InputOutput
 * parameter, the blocking form reads it back from the array after the call, and the async form
 * passes that parameter's array index to ExecuteScalarAsync.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : Privobex.ProGet.Data.ProGetDatabaseContext
        {
            /// <summary>
            /// Runs RubyGems_GetPopularGems and maps each result row onto RubyGems_Extended,
            /// returning the helper's task directly without awaiting it. Both arguments are
            /// nullable and are put into the array unchanged, so a null Feed_Id or Max_Count
            /// reaches the helper as a null value rather than being rejected here.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<RubyGems_Extended>> RubyGems_GetPopularGemsAsync(Int32? Feed_Id, Int32? Max_Count)
            {
                // The array length must equal the number of slots filled below. A slot that is
                // never assigned would stay null inside the array handed to the helper.
                var parameters = new GenericDbParameter[2];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                // Every Int32 parameter in this class is built with a size of 0; only string
                // parameters carry a real length.
                parameters[1] = new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count);

                return this.ExecuteTableAsync<RubyGems_Extended>("RubyGems_GetPopularGems", parameters);
            }

            /// <summary>
            /// Blocking call to RubyGems_IncrementDownloadCount identified by feed, gem name,
            /// version text and platform text. It returns nothing, so the caller gets no row or
            /// count back from this method.
            /// </summary>
            public void RubyGems_IncrementDownloadCount(Int32? Feed_Id, String Gem_Name, String Version_Text, String Platform_Text)
            {
                var parameters = new GenericDbParameter[4];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                // The gem name is sent as non-Unicode AnsiString with a length of 100, while
                // version and platform are limited to 50. If the procedure's declared parameters
                // change, these types and sizes need to change with them.
                parameters[1] = new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name);
                parameters[2] = new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text);
                parameters[3] = new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text);

                this.ExecuteNonQuery("RubyGems_IncrementDownloadCount", parameters);
            }

            /// <summary>
            /// Async twin of the method above with the same four parameters. It hands back the
            /// helper's Task without awaiting it, so the caller has to await the result to know the
            /// procedure has finished.
            /// </summary>
            public System.Threading.Tasks.Task RubyGems_IncrementDownloadCountAsync(Int32? Feed_Id, String Gem_Name, String Version_Text, String Platform_Text)
            {
                var parameters = new GenericDbParameter[4];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[1] = new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name);
                parameters[2] = new GenericDbParameter("@Version_Text", DbType.AnsiString, 50, ParameterDirection.Input, Version_Text);
                parameters[3] = new GenericDbParameter("@Platform_Text", DbType.AnsiString, 50, ParameterDirection.Input, Platform_Text);

                return this.ExecuteNonQueryAsync("RubyGems_IncrementDownloadCount", parameters);
            }

            /// <summary>
            /// Blocking search through RubyGems_SearchGems for one feed, returning the rows as
            /// RubyGems_Extended through EnumerateTable. The return type is an IEnumerable, while
            /// the async twin returns an IList.
            /// </summary>
            public System.Collections.Generic.IEnumerable<RubyGems_Extended> RubyGems_SearchGems(Int32? Feed_Id, String SearchTerm_Text, Int32? Max_Count)
            {
                var parameters = new GenericDbParameter[3];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                // The search term is non-Unicode AnsiString with a length of 200, the longest text
                // parameter on the RubyGems side apart from the URL fields.
                parameters[1] = new GenericDbParameter("@SearchTerm_Text", DbType.AnsiString, 200, ParameterDirection.Input, SearchTerm_Text);
                parameters[2] = new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count);

                return this.EnumerateTable<RubyGems_Extended>("RubyGems_SearchGems", parameters);
            }

            /// <summary>
            /// Async twin of the search. It builds the same three parameters in the same order and
            /// returns the helper's IList task directly.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<RubyGems_Extended>> RubyGems_SearchGemsAsync(Int32? Feed_Id, String SearchTerm_Text, Int32? Max_Count)
            {
                var parameters = new GenericDbParameter[3];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[1] = new GenericDbParameter("@SearchTerm_Text", DbType.AnsiString, 200, ParameterDirection.Input, SearchTerm_Text);
                parameters[2] = new GenericDbParameter("@Max_Count", DbType.Int32, 0, ParameterDirection.Input, Max_Count);

                return this.ExecuteTableAsync<RubyGems_Extended>("RubyGems_SearchGems", parameters);
            }

            /// <summary>
            /// Sends the gem's URL fields to RubyGems_UpdateExtendedData. Every URL argument and
            /// the overwrite flag is optional and defaults to null. All ten slots are always
            /// filled, so a URL the caller leaves out still reaches the procedure as a parameter
            /// with a null value.
            /// </summary>
            public void RubyGems_UpdateExtendedData(Int32? Feed_Id, String Gem_Name, String Project_Url = default(String), String Homepage_Url = default(String), String Wiki_Url = default(String), String Documentation_Url = default(String), String MailingList_Url = default(String), String SourceCode_Url = default(String), String BugTracker_Url = default(String), YNIndicator? Overwrite_Indicator = default(YNIndicator?))
            {
                var parameters = new GenericDbParameter[10];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[1] = new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name);
                // Each of the seven URL fields is AnsiString with a length of 1000. These entries
                // differ only in name and value.
                parameters[2] = new GenericDbParameter("@Project_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Project_Url);
                parameters[3] = new GenericDbParameter("@Homepage_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Homepage_Url);
                parameters[4] = new GenericDbParameter("@Wiki_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Wiki_Url);
                parameters[5] = new GenericDbParameter("@Documentation_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Documentation_Url);
                parameters[6] = new GenericDbParameter("@MailingList_Url", DbType.AnsiString, 1000, ParameterDirection.Input, MailingList_Url);
                parameters[7] = new GenericDbParameter("@SourceCode_Url", DbType.AnsiString, 1000, ParameterDirection.Input, SourceCode_Url);
                parameters[8] = new GenericDbParameter("@BugTracker_Url", DbType.AnsiString, 1000, ParameterDirection.Input, BugTracker_Url);
                // A nullable YNIndicator is turned into text: if it has no value, null is sent;
                // otherwise the enum value's ToString() text goes into a one-character
                // fixed-length field. A caller that omits the argument therefore sends null here.
                parameters[9] = new GenericDbParameter("@Overwrite_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Overwrite_Indicator.HasValue ? Overwrite_Indicator.Value.ToString() : null);

                this.ExecuteNonQuery("RubyGems_UpdateExtendedData", parameters);
            }

            /// <summary>
            /// Async twin of the extended-data update. The ten slots, their sizes and the indicator
            /// conversion are identical, and the helper's Task is returned without awaiting it.
            /// </summary>
            public System.Threading.Tasks.Task RubyGems_UpdateExtendedDataAsync(Int32? Feed_Id, String Gem_Name, String Project_Url = default(String), String Homepage_Url = default(String), String Wiki_Url = default(String), String Documentation_Url = default(String), String MailingList_Url = default(String), String SourceCode_Url = default(String), String BugTracker_Url = default(String), YNIndicator? Overwrite_Indicator = default(YNIndicator?))
            {
                var parameters = new GenericDbParameter[10];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[1] = new GenericDbParameter("@Gem_Name", DbType.AnsiString, 100, ParameterDirection.Input, Gem_Name);
                parameters[2] = new GenericDbParameter("@Project_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Project_Url);
                parameters[3] = new GenericDbParameter("@Homepage_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Homepage_Url);
                parameters[4] = new GenericDbParameter("@Wiki_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Wiki_Url);
                parameters[5] = new GenericDbParameter("@Documentation_Url", DbType.AnsiString, 1000, ParameterDirection.Input, Documentation_Url);
                parameters[6] = new GenericDbParameter("@MailingList_Url", DbType.AnsiString, 1000, ParameterDirection.Input, MailingList_Url);
                parameters[7] = new GenericDbParameter("@SourceCode_Url", DbType.AnsiString, 1000, ParameterDirection.Input, SourceCode_Url);
                parameters[8] = new GenericDbParameter("@BugTracker_Url", DbType.AnsiString, 1000, ParameterDirection.Input, BugTracker_Url);
                parameters[9] = new GenericDbParameter("@Overwrite_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Overwrite_Indicator.HasValue ? Overwrite_Indicator.Value.ToString() : null);

                return this.ExecuteNonQueryAsync("RubyGems_UpdateExtendedData", parameters);
            }

            /// <summary>
            /// Calls ScheduledTasks_CreateScheduledTask with the task type code, the frequency in
            /// hours, start and end values in minutes, an active indicator and optional feed and
            /// connector ids. The first five arguments are required; the last three default to
            /// null.
            /// </summary>
            public void ScheduledTasks_CreateScheduledTask(String ScheduledTaskType_Code, Int32? Frequency_Hours, Int32? StartTimeOfDay_Minutes, Int32? EndTimeOfDay_Minutes, YNIndicator? Active_Indicator, Int32? Feed_Id = default(Int32?), Int32? Connector_Id = default(Int32?), Int32? ScheduledTask_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[8];

                parameters[0] = new GenericDbParameter("@ScheduledTaskType_Code", DbType.AnsiString, 50, ParameterDirection.Input, ScheduledTaskType_Code);
                parameters[1] = new GenericDbParameter("@Frequency_Hours", DbType.Int32, 0, ParameterDirection.Input, Frequency_Hours);
                parameters[2] = new GenericDbParameter("@StartTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, StartTimeOfDay_Minutes);
                parameters[3] = new GenericDbParameter("@EndTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, EndTimeOfDay_Minutes);
                // The active flag uses the same null-or-ToString conversion as every other
                // YNIndicator in this class, sent as a one-character fixed-length value.
                parameters[4] = new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator.HasValue ? Active_Indicator.Value.ToString() : null);
                parameters[5] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[6] = new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
                // This is the only InputOutput entry among the eight, and it is sent with the
                // caller's value, which defaults to null.
                parameters[7] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.InputOutput, ScheduledTask_Id);

                this.ExecuteNonQuery("ScheduledTasks_CreateScheduledTask", parameters);
            }

            /// <summary>
            /// Async twin of task creation. It builds the same eight entries, including the
            /// InputOutput id, and returns the non-query Task from the helper.
            /// </summary>
            public System.Threading.Tasks.Task ScheduledTasks_CreateScheduledTaskAsync(String ScheduledTaskType_Code, Int32? Frequency_Hours, Int32? StartTimeOfDay_Minutes, Int32? EndTimeOfDay_Minutes, YNIndicator? Active_Indicator, Int32? Feed_Id = default(Int32?), Int32? Connector_Id = default(Int32?), Int32? ScheduledTask_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[8];

                parameters[0] = new GenericDbParameter("@ScheduledTaskType_Code", DbType.AnsiString, 50, ParameterDirection.Input, ScheduledTaskType_Code);
                parameters[1] = new GenericDbParameter("@Frequency_Hours", DbType.Int32, 0, ParameterDirection.Input, Frequency_Hours);
                parameters[2] = new GenericDbParameter("@StartTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, StartTimeOfDay_Minutes);
                parameters[3] = new GenericDbParameter("@EndTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, EndTimeOfDay_Minutes);
                parameters[4] = new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator.HasValue ? Active_Indicator.Value.ToString() : null);
                parameters[5] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[6] = new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id);
                parameters[7] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.InputOutput, ScheduledTask_Id);

                return this.ExecuteNonQueryAsync("ScheduledTasks_CreateScheduledTask", parameters);
            }

            /// <summary>
            /// Reads the execution rows for one scheduled task through ScheduledTasks_GetExecutions
            /// and maps them onto Executions. Max_Results is optional; when it is omitted, the
            /// parameter is still sent, with a null value.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Executions> ScheduledTasks_GetExecutions(Int32? ScheduledTask_Id, Int32? Max_Results = default(Int32?))
            {
                var parameters = new GenericDbParameter[2];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@Max_Results", DbType.Int32, 0, ParameterDirection.Input, Max_Results);

                return this.EnumerateTable<Executions>("ScheduledTasks_GetExecutions", parameters);
            }

            /// <summary>
            /// Async twin of the executions query, returning an IList task from ExecuteTableAsync
            /// instead of the IEnumerable returned by the blocking form.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Executions>> ScheduledTasks_GetExecutionsAsync(Int32? ScheduledTask_Id, Int32? Max_Results = default(Int32?))
            {
                var parameters = new GenericDbParameter[2];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@Max_Results", DbType.Int32, 0, ParameterDirection.Input, Max_Results);

                return this.ExecuteTableAsync<Executions>("ScheduledTasks_GetExecutions", parameters);
            }

            public System.Collections.Generic.IEnumerable<ScheduledTasks_Extended> ScheduledTasks_GetScheduledTasks(Int32? Feed_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[1];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);

                return this.EnumerateTable<ScheduledTasks_Extended>("ScheduledTasks_GetScheduledTasks", parameters);
            }

            /// <summary>
            /// Async twin of the scheduled-task list with the same single optional parameter.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<ScheduledTasks_Extended>> ScheduledTasks_GetScheduledTasksAsync(Int32? Feed_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[1];

                parameters[0] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);

                return this.ExecuteTableAsync<ScheduledTasks_Extended>("ScheduledTasks_GetScheduledTasks", parameters);
            }

            public Int32? ScheduledTasks_StartExecution(Int32? ScheduledTask_Id, String InitiatedBy_User, Int32? Execution_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[3];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@InitiatedBy_User", DbType.String, 255, ParameterDirection.Input, InitiatedBy_User);
                // InputOutput direction lets the procedure overwrite this slot's value. The
                // statement after the call depends on this parameter sitting at index 2.
                parameters[2] = new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Execution_Id);

                this.ExecuteNonQuery("ScheduledTasks_StartExecution", parameters);
                // After the call, slot 2 is read back. If it holds DBNull.Value, the method
                // returns null; any other value is unboxed to Int32?, so a boxed 42 comes back as
                // 42.
                return (parameters[2].Value == System.DBNull.Value) ? (Int32?)null : (Int32?)parameters[2].Value;
            }

            /// <summary>
            /// Async twin of starting an execution. Instead of reading the array after the call, it
            /// asks ExecuteScalarAsync for the Int32? at parameter index 2.
            /// </summary>
            public System.Threading.Tasks.Task<Int32?> ScheduledTasks_StartExecutionAsync(Int32? ScheduledTask_Id, String InitiatedBy_User, Int32? Execution_Id = default(Int32?))
            {
                var parameters = new GenericDbParameter[3];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@InitiatedBy_User", DbType.String, 255, ParameterDirection.Input, InitiatedBy_User);
                parameters[2] = new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Execution_Id);

                // The final argument, 2, is the position of @Execution_Id in the array. If the
                // parameters are reordered, this number and the index read in the blocking form
                // must move with it.
                return this.ExecuteScalarAsync<Int32?>("ScheduledTasks_StartExecution", parameters, 2);
            }

            /// <summary>
            /// Sends new schedule values for an existing task to
            /// ScheduledTasks_UpdateScheduledTask. Unlike creation, none of the six arguments has a
            /// default, so every caller must state all of them, even if some are null.
            /// </summary>
            public void ScheduledTasks_UpdateScheduledTask(Int32? ScheduledTask_Id, Int32? Frequency_Hours, Int32? StartTimeOfDay_Minutes, Int32? EndTimeOfDay_Minutes, YNIndicator? Active_Indicator, YNIndicator? RunImmediately_Indicator)
            {
                var parameters = new GenericDbParameter[6];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@Frequency_Hours", DbType.Int32, 0, ParameterDirection.Input, Frequency_Hours);
                parameters[2] = new GenericDbParameter("@StartTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, StartTimeOfDay_Minutes);
                parameters[3] = new GenericDbParameter("@EndTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, EndTimeOfDay_Minutes);
                parameters[4] = new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator.HasValue ? Active_Indicator.Value.ToString() : null);
                // The run-immediately flag goes through the same YNIndicator conversion as the
                // active flag: null stays null, and a set value is sent as its ToString() text in
                // one fixed character.
                parameters[5] = new GenericDbParameter("@RunImmediately_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, RunImmediately_Indicator.HasValue ? RunImmediately_Indicator.Value.ToString() : null);

                this.ExecuteNonQuery("ScheduledTasks_UpdateScheduledTask", parameters);
            }

            /// <summary>
            /// Async twin of the schedule update with identical slots, returning the helper's Task
            /// without awaiting it.
            /// </summary>
            public System.Threading.Tasks.Task ScheduledTasks_UpdateScheduledTaskAsync(Int32? ScheduledTask_Id, Int32? Frequency_Hours, Int32? StartTimeOfDay_Minutes, Int32? EndTimeOfDay_Minutes, YNIndicator? Active_Indicator, YNIndicator? RunImmediately_Indicator)
            {
                var parameters = new GenericDbParameter[6];

                parameters[0] = new GenericDbParameter("@ScheduledTask_Id", DbType.Int32, 0, ParameterDirection.Input, ScheduledTask_Id);
                parameters[1] = new GenericDbParameter("@Frequency_Hours", DbType.Int32, 0, ParameterDirection.Input, Frequency_Hours);
                parameters[2] = new GenericDbParameter("@StartTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, StartTimeOfDay_Minutes);
                parameters[3] = new GenericDbParameter("@EndTimeOfDay_Minutes", DbType.Int32, 0, ParameterDirection.Input, EndTimeOfDay_Minutes);
                parameters[4] = new GenericDbParameter("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator.HasValue ? Active_Indicator.Value.ToString() : null);
                parameters[5] = new GenericDbParameter("@RunImmediately_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, RunImmediately_Indicator.HasValue ? RunImmediately_Indicator.Value.ToString() : null);

                return this.ExecuteNonQueryAsync("ScheduledTasks_UpdateScheduledTask", parameters);
            }

            public Int32? Security_AddPrivilege(Int32? Privilege_Id, Int32? UserDirectory_Id, String Principal_Name, String PrincipalType_Code, Int32? Role_Id, Int32? Feed_Id, String PrivilegeType_Code)
            {
                var parameters = new GenericDbParameter[7];

                parameters[0] = new GenericDbParameter("@Privilege_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Privilege_Id);
                parameters[1] = new GenericDbParameter("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
                // The principal name is sent as Unicode String with a length of 255, unlike the
                // code parameters beside it, which are AnsiString.
                parameters[2] = new GenericDbParameter("@Principal_Name", DbType.String, 255, ParameterDirection.Input, Principal_Name);
                // Type codes are passed in as raw strings with no conversion, unlike the
                // YNIndicator flags elsewhere in this class. The caller supplies the text, which
                // is declared as a one-character fixed-length field.
                parameters[3] = new GenericDbParameter("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);
                parameters[4] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);
                parameters[5] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[6] = new GenericDbParameter("@PrivilegeType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrivilegeType_Code);

                this.ExecuteNonQuery("Security_AddPrivilege", parameters);
                // Reads slot 0 back after the call with the same DBNull-to-null rule used for
                // execution ids. A change to the position of @Privilege_Id has to be made here as
                // well.
                return (parameters[0].Value == System.DBNull.Value) ? (Int32?)null : (Int32?)parameters[0].Value;
            }

            public System.Threading.Tasks.Task<Int32?> Security_AddPrivilegeAsync(Int32? Privilege_Id, Int32? UserDirectory_Id, String Principal_Name, String PrincipalType_Code, Int32? Role_Id, Int32? Feed_Id, String PrivilegeType_Code)
            {
                var parameters = new GenericDbParameter[7];

                parameters[0] = new GenericDbParameter("@Privilege_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Privilege_Id);
                parameters[1] = new GenericDbParameter("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
                parameters[2] = new GenericDbParameter("@Principal_Name", DbType.String, 255, ParameterDirection.Input, Principal_Name);
                parameters[3] = new GenericDbParameter("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);
                parameters[4] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);
                parameters[5] = new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
                parameters[6] = new GenericDbParameter("@PrivilegeType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrivilegeType_Code);

                return this.ExecuteScalarAsync<Int32?>("Security_AddPrivilege", parameters, 0);
            }

            /// <summary>
            /// Calls Security_CreateOrUpdateRole with the role id in slot 0 as InputOutput, and
            /// returns that slot's value after the call. The caller's Role_Id is only the value
            /// sent in.
            /// </summary>
            public Int32? Security_CreateOrUpdateRole(Int32? Role_Id, String Role_Name, String Role_Description, String Tasks_Csv)
            {
                var parameters = new GenericDbParameter[4];

                parameters[0] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Role_Id);
                // The role name is Unicode String with a length of 50, while the description and
                // task list below are AnsiString.
                parameters[1] = new GenericDbParameter("@Role_Name", DbType.String, 50, ParameterDirection.Input, Role_Name);
                // The description and the comma-style task list are given a size of -1, the only
                // parameters in this class not set to a fixed positive length or 0.
                parameters[2] = new GenericDbParameter("@Role_Description", DbType.AnsiString, -1, ParameterDirection.Input, Role_Description);
                parameters[3] = new GenericDbParameter("@Tasks_Csv", DbType.AnsiString, -1, ParameterDirection.Input, Tasks_Csv);

                this.ExecuteNonQuery("Security_CreateOrUpdateRole", parameters);
                // Same read-back as the other InputOutput ids: DBNull becomes null, and otherwise
                // the boxed value in slot 0 is unboxed to Int32?.
                return (parameters[0].Value == System.DBNull.Value) ? (Int32?)null : (Int32?)parameters[0].Value;
            }

            public System.Threading.Tasks.Task<Int32?> Security_CreateOrUpdateRoleAsync(Int32? Role_Id, String Role_Name, String Role_Description, String Tasks_Csv)
            {
                var parameters = new GenericDbParameter[4];

                parameters[0] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Role_Id);
                parameters[1] = new GenericDbParameter("@Role_Name", DbType.String, 50, ParameterDirection.Input, Role_Name);
                parameters[2] = new GenericDbParameter("@Role_Description", DbType.AnsiString, -1, ParameterDirection.Input, Role_Description);
                parameters[3] = new GenericDbParameter("@Tasks_Csv", DbType.AnsiString, -1, ParameterDirection.Input, Tasks_Csv);

                return this.ExecuteScalarAsync<Int32?>("Security_CreateOrUpdateRole", parameters, 0);
            }

            /// <summary>
            /// Passes a single role id to Security_DeleteRole and returns nothing. A null Role_Id
            /// is not checked here and is sent as a null value.
            /// </summary>
            public void Security_DeleteRole(Int32? Role_Id)
            {
                var parameters = new GenericDbParameter[1];

                parameters[0] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);

                this.ExecuteNonQuery("Security_DeleteRole", parameters);
            }

            /// <summary>
            /// Async twin of role deletion, returning the helper's non-query Task.
            /// </summary>
            public System.Threading.Tasks.Task Security_DeleteRoleAsync(Int32? Role_Id)
            {
                var parameters = new GenericDbParameter[1];

                parameters[0] = new GenericDbParameter("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);

                return this.ExecuteNonQueryAsync("Security_DeleteRole", parameters);
            }

            /// <summary>
            /// Reads privileges for one user directory as Privileges_Extended rows.
            /// PrincipalType_Code is optional and defaults to null; when it is given, it is sent as
            /// a one-character fixed-length AnsiString.
            /// </summary>
            public System.Collections.Generic.IEnumerable<Privileges_Extended> Security_GetPrivileges(Int32? UserDirectory_Id, String PrincipalType_Code = default(String))
            {
                var parameters = new GenericDbParameter[2];

                parameters[0] = new GenericDbParameter("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
                parameters[1] = new GenericDbParameter("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);

                return this.EnumerateTable<Privileges_Extended>("Security_GetPrivileges", parameters);
            }

            /// <summary>
            /// Async twin of the privilege query, with the same two parameters, returning an IList
            /// task from ExecuteTableAsync.
            /// </summary>
            public System.Threading.Tasks.Task<System.Collections.Generic.IList<Privileges_Extended>> Security_GetPrivilegesAsync(Int32? UserDirectory_Id, String PrincipalType_Code = default(String))
            {
                var parameters = new GenericDbParameter[2];

                parameters[0] = new GenericDbParameter("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
                parameters[1] = new GenericDbParameter("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);

                return this.ExecuteTableAsync<Privileges_Extended>("Security_GetPrivileges", parameters);
            }
        }
    }
}
