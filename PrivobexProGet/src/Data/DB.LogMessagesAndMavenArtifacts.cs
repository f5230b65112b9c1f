/*
 * Exposes stored procedures for log messages and Maven artifacts as further methods of the same
 * partial DB.Context. Each method builds a GenericDbParameter array and hands it, with the
 * procedure name, to a ProGetDatabaseContext helper called through base. Writes go through
 * ExecuteNonQuery or ExecuteNonQueryAsync. Reads use EnumerateTable in the blocking form and
 * ExecuteTableAsync in the Task form, and the single-message lookup keeps only the first row.
 * Maven calls start from a feed id and narrow the target with group, artifact, version, file type
 * or file name where a procedure takes them. Nullable YNIndicator values are sent as null or as
 * their ToString text through the null-conditional operator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Privobex.Data;
using System.Threading.Tasks;
namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : Privobex.ProGet.Data.ProGetDatabaseContext
        {
            /// <summary>
            /// Message_Text is unbounded Unicode text and Category_Name an AnsiString capped at 30.
            /// Details_Bytes, Feed_Id and Connector_Id default to null but are always added to the
            /// array, so the procedure receives all six parameters on every call.
            /// </summary>
            public void LogMessages_AddMessage(string Message_Text, string Category_Name, System.Int32? Message_Level, System.Byte[] Details_Bytes = null, System.Int32? Feed_Id = default(System.Int32?), System.Int32? Connector_Id = default(System.Int32?))
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Message_Text", DbType.String, -1, ParameterDirection.Input, Message_Text),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name),
                new GenericDbParameter("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level),
                new GenericDbParameter("@Details_Bytes", DbType.Binary, -1, ParameterDirection.Input, Details_Bytes),
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                // Calling through base reaches the ProGetDatabaseContext implementation directly,
                // even if Context declares its own member with the same name.
                base.ExecuteNonQuery("LogMessages_AddMessage", prms);
            }

            /// <summary>
            /// Builds the same six parameters as LogMessages_AddMessage and returns the helper's
            /// Task without awaiting it.
            /// </summary>
            public Task LogMessages_AddMessageAsync(string Message_Text, string Category_Name, System.Int32? Message_Level, System.Byte[] Details_Bytes = null, System.Int32? Feed_Id = default(System.Int32?), System.Int32? Connector_Id = default(System.Int32?))
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Message_Text", DbType.String, -1, ParameterDirection.Input, Message_Text),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name),
                new GenericDbParameter("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level),
                new GenericDbParameter("@Details_Bytes", DbType.Binary, -1, ParameterDirection.Input, Details_Bytes),
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                return base.ExecuteNonQueryAsync("LogMessages_AddMessage", prms);
            }

            /// <summary>
            /// Both filters are optional and always sent; calling with no arguments passes a null
            /// LogMessage_Id and a null Category_Name, and the procedure decides what that deletes.
            /// </summary>
            public void LogMessages_DeleteMessages(System.Int32? LogMessage_Id = default(System.Int32?), string Category_Name = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name)
                };
                base.ExecuteNonQuery("LogMessages_DeleteMessages", prms);
            }

            /// <summary>
            /// Async twin of LogMessages_DeleteMessages with the identical two-parameter array.
            /// </summary>
            public Task LogMessages_DeleteMessagesAsync(System.Int32? LogMessage_Id = default(System.Int32?), string Category_Name = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name)
                };
                return base.ExecuteNonQueryAsync("LogMessages_DeleteMessages", prms);
            }

            /// <summary>
            /// The procedure takes no parameters, but an empty array is still built because the
            /// base helper requires one.
            /// </summary>
            public IEnumerable<Tables.LogMessages_Categories> LogMessages_GetCategories()
            {
                var prms = new GenericDbParameter[]
                {
                
                };
                return base.EnumerateTable<Tables.LogMessages_Categories>("LogMessages_GetCategories", prms);
            }

            /// <summary>
            /// Async form of LogMessages_GetCategories, returning an IList instead of an
            /// IEnumerable.
            /// </summary>
            public Task<IList<Tables.LogMessages_Categories>> LogMessages_GetCategoriesAsync()
            {
                var prms = new GenericDbParameter[]
                {
                
                };
                return base.ExecuteTableAsync<Tables.LogMessages_Categories>("LogMessages_GetCategories", prms);
            }

            /// <summary>
            /// Looks up one message by id. FirstOrDefault returns the type's default value when the
            /// procedure yields no row and ignores any rows after the first.
            /// </summary>
            public Tables.LogMessages_Extended LogMessages_GetMessage(System.Int32? LogMessage_Id)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id)
                };
                return base.EnumerateTable<Tables.LogMessages_Extended>("LogMessages_GetMessage", prms).FirstOrDefault();
            }

            /// <summary>
            /// Async form of LogMessages_GetMessage, awaiting the helper before taking the first
            /// row.
            /// </summary>
            public async Task<Tables.LogMessages_Extended> LogMessages_GetMessageAsync(System.Int32? LogMessage_Id)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id)
                };
                // The whole list is awaited before FirstOrDefault runs, so every row the procedure
                // returns is read even though only the first is kept.
                return (await base.ExecuteTableAsync<Tables.LogMessages_Extended>("LogMessages_GetMessage", prms).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// Row_Count has no default and comes first; the other five filters default to null.
            /// IncludeReadMessages_Indicator becomes null or its ToString text in a one-character
            /// slot. Example: calling with Row_Count 50 and nothing else sends 50 followed by five
            /// null parameters.
            /// </summary>
            public IEnumerable<Tables.LogMessages_Extended> LogMessages_GetMessages(System.Int32? Row_Count, System.Nullable<YNIndicator> IncludeReadMessages_Indicator = default(System.Nullable<YNIndicator>), string Category_Name = null, System.Int32? Message_Level = default(System.Int32?), System.Int32? Feed_Id = default(System.Int32?), System.Int32? Connector_Id = default(System.Int32?))
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count),
                new GenericDbParameter("@IncludeReadMessages_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeReadMessages_Indicator?.ToString()),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name),
                new GenericDbParameter("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level),
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                return base.EnumerateTable<Tables.LogMessages_Extended>("LogMessages_GetMessages", prms);
            }

            /// <summary>
            /// Same six parameters as LogMessages_GetMessages; the result arrives as an IList once
            /// the Task completes.
            /// </summary>
            public Task<IList<Tables.LogMessages_Extended>> LogMessages_GetMessagesAsync(System.Int32? Row_Count, System.Nullable<YNIndicator> IncludeReadMessages_Indicator = default(System.Nullable<YNIndicator>), string Category_Name = null, System.Int32? Message_Level = default(System.Int32?), System.Int32? Feed_Id = default(System.Int32?), System.Int32? Connector_Id = default(System.Int32?))
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count),
                new GenericDbParameter("@IncludeReadMessages_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeReadMessages_Indicator?.ToString()),
                new GenericDbParameter("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name),
                new GenericDbParameter("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level),
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@Connector_Id", DbType.Int32, 0, ParameterDirection.Input, Connector_Id)
                };
                return base.ExecuteTableAsync<Tables.LogMessages_Extended>("LogMessages_GetMessages", prms);
            }

            /// <summary>
            /// Both values are required positionally. A null Read_Indicator becomes a null
            /// parameter through ?.ToString(), not an exception.
            /// </summary>
            public void LogMessages_SetReadIndicator(System.Int32? LogMessage_Id, System.Nullable<YNIndicator> Read_Indicator)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id),
                new GenericDbParameter("@Read_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Read_Indicator?.ToString())
                };
                base.ExecuteNonQuery("LogMessages_SetReadIndicator", prms);
            }

            /// <summary>
            /// Async twin of LogMessages_SetReadIndicator with the same two parameters.
            /// </summary>
            public Task LogMessages_SetReadIndicatorAsync(System.Int32? LogMessage_Id, System.Nullable<YNIndicator> Read_Indicator)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id),
                new GenericDbParameter("@Read_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Read_Indicator?.ToString())
                };
                return base.ExecuteNonQueryAsync("LogMessages_SetReadIndicator", prms);
            }

            /// <summary>
            /// All fourteen arguments are required. The hash slots are sized to the digest lengths:
            /// File_SHA1_Bytes 20 bytes, which is SHA-1's length, and File_MD5_Bytes 16 bytes,
            /// which is MD5's. File_Size is sent as Int64, so sizes above Int32.MaxValue fit.
            /// Description_Text is a byte array sent as unbounded Binary, so the caller passes
            /// already-encoded bytes. Name_Text and LatestVersion_Text are Unicode Strings capped
            /// at 50.
            /// </summary>
            public void MavenArtifacts_CreateOrUpdateArtifact(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text, System.Byte[] File_SHA1_Bytes, System.Byte[] File_MD5_Bytes, System.Int64? File_Size, System.Nullable<DateTime> Updated_Date, System.Nullable<YNIndicator> Cached_Indicator, string Name_Text, System.Byte[] Description_Text, string LatestVersion_Text)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text),
                new GenericDbParameter("@File_SHA1_Bytes", DbType.Binary, 20, ParameterDirection.Input, File_SHA1_Bytes),
                new GenericDbParameter("@File_MD5_Bytes", DbType.Binary, 16, ParameterDirection.Input, File_MD5_Bytes),
                new GenericDbParameter("@File_Size", DbType.Int64, 0, ParameterDirection.Input, File_Size),
                new GenericDbParameter("@Updated_Date", DbType.DateTime, 0, ParameterDirection.Input, Updated_Date),
                new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator?.ToString()),
                new GenericDbParameter("@Name_Text", DbType.String, 50, ParameterDirection.Input, Name_Text),
                new GenericDbParameter("@Description_Text", DbType.Binary, -1, ParameterDirection.Input, Description_Text),
                new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
                };
                base.ExecuteNonQuery("MavenArtifacts_CreateOrUpdateArtifact", prms);
            }

            /// <summary>
            /// Parameter list identical to MavenArtifacts_CreateOrUpdateArtifact; a change to any
            /// name, type or size must be made in both.
            /// </summary>
            public Task MavenArtifacts_CreateOrUpdateArtifactAsync(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text, System.Byte[] File_SHA1_Bytes, System.Byte[] File_MD5_Bytes, System.Int64? File_Size, System.Nullable<DateTime> Updated_Date, System.Nullable<YNIndicator> Cached_Indicator, string Name_Text, System.Byte[] Description_Text, string LatestVersion_Text)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text),
                new GenericDbParameter("@File_SHA1_Bytes", DbType.Binary, 20, ParameterDirection.Input, File_SHA1_Bytes),
                new GenericDbParameter("@File_MD5_Bytes", DbType.Binary, 16, ParameterDirection.Input, File_MD5_Bytes),
                new GenericDbParameter("@File_Size", DbType.Int64, 0, ParameterDirection.Input, File_Size),
                new GenericDbParameter("@Updated_Date", DbType.DateTime, 0, ParameterDirection.Input, Updated_Date),
                new GenericDbParameter("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator?.ToString()),
                new GenericDbParameter("@Name_Text", DbType.String, 50, ParameterDirection.Input, Name_Text),
                new GenericDbParameter("@Description_Text", DbType.Binary, -1, ParameterDirection.Input, Description_Text),
                new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
                };
                return base.ExecuteNonQueryAsync("MavenArtifacts_CreateOrUpdateArtifact", prms);
            }

            /// <summary>
            /// Feed_Id, GroupId_Text and ArtifactId_Text are required, while Version_Text,
            /// File_Type and LatestVersion_Text default to null. All six are always sent, so
            /// leaving the optional ones out passes nulls and the procedure decides how broad the
            /// delete is.
            /// </summary>
            public void MavenArtifacts_DeleteArtifact(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text = null, string File_Type = null, string LatestVersion_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
                };
                base.ExecuteNonQuery("MavenArtifacts_DeleteArtifact", prms);
            }

            /// <summary>
            /// Async twin of MavenArtifacts_DeleteArtifact, building the same six parameters.
            /// </summary>
            public Task MavenArtifacts_DeleteArtifactAsync(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text = null, string File_Type = null, string LatestVersion_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text)
                };
                return base.ExecuteNonQueryAsync("MavenArtifacts_DeleteArtifact", prms);
            }

            /// <summary>
            /// Version_Text is required here, unlike in MavenArtifacts_DeleteArtifact. File_Type
            /// and FileName_Text are optional filters sent as null when omitted. The sizes match
            /// the artifact writer: group 200, artifact 100, version 50, file type 50, file name
            /// 100.
            /// </summary>
            public IEnumerable<Tables.MavenArtifactFiles_Extended> MavenArtifacts_GetArtifactFiles(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type = null, string FileName_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text)
                };
                return base.EnumerateTable<Tables.MavenArtifactFiles_Extended>("MavenArtifacts_GetArtifactFiles", prms);
            }

            /// <summary>
            /// Async form of MavenArtifacts_GetArtifactFiles with the same six parameters, yielding
            /// an IList.
            /// </summary>
            public Task<IList<Tables.MavenArtifactFiles_Extended>> MavenArtifacts_GetArtifactFilesAsync(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type = null, string FileName_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text)
                };
                return base.ExecuteTableAsync<Tables.MavenArtifactFiles_Extended>("MavenArtifacts_GetArtifactFiles", prms);
            }

            /// <summary>
            /// Only Feed_Id is required; passing just a feed id sends null group and artifact
            /// filters.
            /// </summary>
            public IEnumerable<Tables.MavenArtifacts_Extended> MavenArtifacts_GetArtifacts(System.Int32? Feed_Id, string GroupId_Text = null, string ArtifactId_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text)
                };
                return base.EnumerateTable<Tables.MavenArtifacts_Extended>("MavenArtifacts_GetArtifacts", prms);
            }

            /// <summary>
            /// Async form of MavenArtifacts_GetArtifacts with the same three parameters.
            /// </summary>
            public Task<IList<Tables.MavenArtifacts_Extended>> MavenArtifacts_GetArtifactsAsync(System.Int32? Feed_Id, string GroupId_Text = null, string ArtifactId_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text)
                };
                return base.ExecuteTableAsync<Tables.MavenArtifacts_Extended>("MavenArtifacts_GetArtifacts", prms);
            }

            /// <summary>
            /// Unlike MavenArtifacts_GetArtifacts, both GroupId_Text and ArtifactId_Text are
            /// required, so one artifact's versions are listed.
            /// </summary>
            public IEnumerable<Tables.MavenArtifacts_Versions> MavenArtifacts_GetArtifactVersions(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text)
                };
                return base.EnumerateTable<Tables.MavenArtifacts_Versions>("MavenArtifacts_GetArtifactVersions", prms);
            }

            /// <summary>
            /// Async form of MavenArtifacts_GetArtifactVersions with the same three parameters.
            /// </summary>
            public Task<IList<Tables.MavenArtifacts_Versions>> MavenArtifacts_GetArtifactVersionsAsync(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text)
                };
                return base.ExecuteTableAsync<Tables.MavenArtifacts_Versions>("MavenArtifacts_GetArtifactVersions", prms);
            }

            /// <summary>
            /// Version_Text and File_Type are required, and FileName_Text is optional and sent as
            /// null when omitted. The parameter sizes match those used by the artifact writer.
            /// </summary>
            public void MavenArtifacts_IncrementDownloadCount(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text)
                };
                base.ExecuteNonQuery("MavenArtifacts_IncrementDownloadCount", prms);
            }

            /// <summary>
            /// Async twin of MavenArtifacts_IncrementDownloadCount with the identical six-parameter
            /// array.
            /// </summary>
            public Task MavenArtifacts_IncrementDownloadCountAsync(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string FileName_Text = null)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text),
                new GenericDbParameter("@File_Type", DbType.String, 50, ParameterDirection.Input, File_Type),
                new GenericDbParameter("@FileName_Text", DbType.String, 100, ParameterDirection.Input, FileName_Text)
                };
                return base.ExecuteNonQueryAsync("MavenArtifacts_IncrementDownloadCount", prms);
            }

            /// <summary>
            /// ReleaseVersion_Text is a Unicode String capped at 50, the same size used for the
            /// version text elsewhere in this class; group and artifact use their usual 200 and
            /// 100.
            /// </summary>
            public void MavenArtifacts_SetReleaseVersion(System.Int32? Feed_Id, string GroupId_Text, string ArtifactId_Text, string ReleaseVersion_Text)
            {
                var prms = new GenericDbParameter[]
                {
                new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                new GenericDbParameter("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text),
                new GenericDbParameter("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text),
                new GenericDbParameter("@ReleaseVersion_Text", DbType.String, 50, ParameterDirection.Input, ReleaseVersion_Text)
                };
                base.ExecuteNonQuery("MavenArtifacts_SetReleaseVersion", prms);
            }

        }
    }
}
