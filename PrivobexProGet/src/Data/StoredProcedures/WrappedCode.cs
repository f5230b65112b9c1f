using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wraps the stored procedure Feeds_GetSyncFeeds
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_GetSyncFeeds : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_GetSyncFeeds"/> class.
        /// </summary>
        public Feeds_GetSyncFeeds()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        /// <returns>New instance of <see cref="Feeds_GetSyncFeeds_Output"/></returns>
        public Feeds_GetSyncFeeds_Output Execute()
        {
            return new Feeds_GetSyncFeeds_Output(base.ExecuteDataSet(new[] { "NuGetSyncFeeds", "NuGetFeeds_Extended" }));
        }

        /// <summary>
        /// Represents the result for the stored procedure Feeds_GetSyncFeeds
        /// </summary>
        [CompilerGenerated]
        [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
        [DebuggerDisplay("Results for usp_Feeds_GetSyncFeeds")]
        public sealed class Feeds_GetSyncFeeds_Output
        {
            private DataSet dataSet;
            internal Feeds_GetSyncFeeds_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }

            /// <summary>
            /// Gets the 'NuGetSyncFeeds' reader object
            /// </summary>
            public IEnumerable<Tables.NuGetSyncFeeds> NuGetSyncFeeds { get { return this.dataSet.Tables["NuGetSyncFeeds"].AsStrongTyped<Tables.NuGetSyncFeeds>(); } }

            /// <summary>
            /// Gets the 'NuGetFeeds_Extended' reader object
            /// </summary>
            public IEnumerable<Tables.NuGetFeeds_Extended> NuGetFeeds_Extended { get { return this.dataSet.Tables["NuGetFeeds_Extended"].AsStrongTyped<Tables.NuGetFeeds_Extended>(); } }
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_GetSyncSettings
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_GetSyncSettings : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_GetSyncSettings"/> class.
        /// </summary>
        public Feeds_GetSyncSettings(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public Tables.NuGetSyncFeeds Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetSyncFeeds>().FirstOrDefault();
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_SetFeedProperty
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_SetFeedProperty : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_SetFeedProperty"/> class.
        /// </summary>
        public Feeds_SetFeedProperty(int? Feed_Id, string Feed_Name, string Feed_Description, string Active_Indicator, string Cache_Connectors_Indicator, string FeedType_Code, string DropPath_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
            this.AddParam("@Feed_Description", DbType.String, -1, ParameterDirection.Input, Feed_Description);
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
            this.AddParam("@Cache_Connectors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cache_Connectors_Indicator);
            this.AddParam("@FeedType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, FeedType_Code);
            this.AddParam("@DropPath_Text", DbType.String, 260, ParameterDirection.Input, DropPath_Text);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_SetLastSyncDate
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_SetLastSyncDate : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_SetLastSyncDate"/> class.
        /// </summary>
        public Feeds_SetLastSyncDate(int? Feed_Id, DateTime? Last_Sync_Date)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Last_Sync_Date", DbType.DateTime, 0, ParameterDirection.Input, Last_Sync_Date);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_SetLicenseUrls
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_SetLicenseUrls : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_SetLicenseUrls"/> class.
        /// </summary>
        public Feeds_SetLicenseUrls(int? Feed_Id, string LicenseUrls_Xml)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@LicenseUrls_Xml", DbType.Xml, 0, ParameterDirection.Input, LicenseUrls_Xml);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_SetNuGetFeedProperty
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_SetNuGetFeedProperty : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_SetNuGetFeedProperty"/> class.
        /// </summary>
        public Feeds_SetNuGetFeedProperty(int? Feed_Id, string FeedPathOverride_Text, string APIKey_Text, string SymbolServerEnabled_Indicator, string StripSymbolFIles_Indicator, string PackageStoreConfiguration_Xml, string Legacy_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@FeedPathOverride_Text", DbType.String, 260, ParameterDirection.Input, FeedPathOverride_Text);
            this.AddParam("@APIKey_Text", DbType.String, 100, ParameterDirection.Input, APIKey_Text);
            this.AddParam("@SymbolServerEnabled_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SymbolServerEnabled_Indicator);
            this.AddParam("@StripSymbolFIles_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, StripSymbolFIles_Indicator);
            this.AddParam("@PackageStoreConfiguration_Xml", DbType.String, -1, ParameterDirection.Input, PackageStoreConfiguration_Xml);
            this.AddParam("@Legacy_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Legacy_Indicator);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure Feeds_UpdateSyncSettings
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class Feeds_UpdateSyncSettings : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Feeds_UpdateSyncSettings"/> class.
        /// </summary>
        public Feeds_UpdateSyncSettings(int? Feed_Id, string Sync_Url, string RemoteFeed_Name, byte[] RemoteFeed_APIKey_Bytes, int? Sync_Frequency_Minutes, string Active_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Sync_Url", DbType.AnsiString, 250, ParameterDirection.Input, Sync_Url);
            this.AddParam("@RemoteFeed_Name", DbType.String, 250, ParameterDirection.Input, RemoteFeed_Name);
            this.AddParam("@RemoteFeed_APIKey_Bytes", DbType.Binary, 250, ParameterDirection.Input, RemoteFeed_APIKey_Bytes);
            this.AddParam("@Sync_Frequency_Minutes", DbType.Int32, 0, ParameterDirection.Input, Sync_Frequency_Minutes);
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure IndexingServers_DeleteServer
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class IndexingServers_DeleteServer : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IndexingServers_DeleteServer"/> class.
        /// </summary>
        public IndexingServers_DeleteServer(string Server_Name)
        {
            this.AddParam("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure IndexingServers_GetServers
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class IndexingServers_GetServers : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IndexingServers_GetServers"/> class.
        /// </summary>
        public IndexingServers_GetServers()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.IndexingServers> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.IndexingServers>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.IndexingServers> Enumerate()
        {
            return this.ExecuteDataReader<Tables.IndexingServers>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure IndexingServers_SetUpdated
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class IndexingServers_SetUpdated : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IndexingServers_SetUpdated"/> class.
        /// </summary>
        public IndexingServers_SetUpdated(string Server_Name, string IPAddress_Text, string Primary_Indicator)
        {
            this.AddParam("@Server_Name", DbType.String, 64, ParameterDirection.Input, Server_Name);
            this.AddParam("@IPAddress_Text", DbType.AnsiString, 100, ParameterDirection.Input, IPAddress_Text);
            this.AddParam("@Primary_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Primary_Indicator);
        }

        /// <summary>
        /// Gets the @Primary_Indicator parameter value.
        /// </summary>
        public string Primary_Indicator { get { return this.GetParamVal<string>("@Primary_Indicator"); } }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public string Execute()
        {
            this.ExecuteNonQuery();

            return this.Primary_Indicator;
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_AddMessage
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_AddMessage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_AddMessage"/> class.
        /// </summary>
        public LogMessages_AddMessage(string Message_Text, string Category_Name, int? Message_Level, byte[] Details_Bytes)
        {
            this.AddParam("@Message_Text", DbType.String, -1, ParameterDirection.Input, Message_Text);
            this.AddParam("@Category_Name", DbType.String, -1, ParameterDirection.Input, Category_Name);
            this.AddParam("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level);
            this.AddParam("@Details_Bytes", DbType.Binary, -1, ParameterDirection.Input, Details_Bytes);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_DeleteMessages
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_DeleteMessages : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_DeleteMessages"/> class.
        /// </summary>
        public LogMessages_DeleteMessages(int? LogMessage_Id, string Category_Name)
        {
            this.AddParam("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id);
            this.AddParam("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_GetCategories
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_GetCategories : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_GetCategories"/> class.
        /// </summary>
        public LogMessages_GetCategories()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.LogMessages_Categories> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.LogMessages_Categories>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.LogMessages_Categories> Enumerate()
        {
            return this.ExecuteDataReader<Tables.LogMessages_Categories>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_GetMessage
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_GetMessage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_GetMessage"/> class.
        /// </summary>
        public LogMessages_GetMessage(int? LogMessage_Id)
        {
            this.AddParam("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public Tables.LogMessages_Extended Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.LogMessages_Extended>().FirstOrDefault();
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_GetMessages
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_GetMessages : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_GetMessages"/> class.
        /// </summary>
        public LogMessages_GetMessages(int? Row_Count, string IncludeReadMessages_Indicator, string Category_Name, int? Message_Level)
        {
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
            this.AddParam("@IncludeReadMessages_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, IncludeReadMessages_Indicator);
            this.AddParam("@Category_Name", DbType.AnsiString, 30, ParameterDirection.Input, Category_Name);
            this.AddParam("@Message_Level", DbType.Int32, 0, ParameterDirection.Input, Message_Level);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.LogMessages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.LogMessages_Extended>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.LogMessages_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.LogMessages_Extended>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure LogMessages_SetReadIndicator
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class LogMessages_SetReadIndicator : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessages_SetReadIndicator"/> class.
        /// </summary>
        public LogMessages_SetReadIndicator(int? LogMessage_Id, string Read_Indicator)
        {
            this.AddParam("@LogMessage_Id", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Id);
            this.AddParam("@Read_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Read_Indicator);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_CreateOrUpdateArtifact
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_CreateOrUpdateArtifact : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_CreateOrUpdateArtifact"/> class.
        /// </summary>
        public MavenArtifacts_CreateOrUpdateArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, byte[] File_SHA1_Bytes, byte[] File_MD5_Bytes, long? File_Size, DateTime? Updated_Date, string Cached_Indicator, string Name_Text, byte[] Description_Text, string LatestVersion_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@File_Type", DbType.String, 20, ParameterDirection.Input, File_Type);
            this.AddParam("@File_SHA1_Bytes", DbType.Binary, 20, ParameterDirection.Input, File_SHA1_Bytes);
            this.AddParam("@File_MD5_Bytes", DbType.Binary, 16, ParameterDirection.Input, File_MD5_Bytes);
            this.AddParam("@File_Size", DbType.Int64, 0, ParameterDirection.Input, File_Size);
            this.AddParam("@Updated_Date", DbType.DateTime, 0, ParameterDirection.Input, Updated_Date);
            this.AddParam("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator);
            this.AddParam("@Name_Text", DbType.String, 50, ParameterDirection.Input, Name_Text);
            this.AddParam("@Description_Text", DbType.Binary, -1, ParameterDirection.Input, Description_Text);
            this.AddParam("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_DeleteArtifact
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_DeleteArtifact : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_DeleteArtifact"/> class.
        /// </summary>
        public MavenArtifacts_DeleteArtifact(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type, string LatestVersion_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@File_Type", DbType.String, 20, ParameterDirection.Input, File_Type);
            this.AddParam("@LatestVersion_Text", DbType.String, 50, ParameterDirection.Input, LatestVersion_Text);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_GetArtifactFiles
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_GetArtifactFiles : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_GetArtifactFiles"/> class.
        /// </summary>
        public MavenArtifacts_GetArtifactFiles(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@File_Type", DbType.String, 20, ParameterDirection.Input, File_Type);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifactFiles_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.MavenArtifactFiles_Extended>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifactFiles_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.MavenArtifactFiles_Extended>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_GetArtifacts
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_GetArtifacts : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_GetArtifacts"/> class.
        /// </summary>
        public MavenArtifacts_GetArtifacts(int? Feed_Id, string GroupId_Text, string ArtifactId_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifacts_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.MavenArtifacts_Extended>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifacts_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.MavenArtifacts_Extended>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_GetArtifactVersions
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_GetArtifactVersions : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_GetArtifactVersions"/> class.
        /// </summary>
        public MavenArtifacts_GetArtifactVersions(int? Feed_Id, string GroupId_Text, string ArtifactId_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifacts_Versions> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.MavenArtifacts_Versions>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenArtifacts_Versions> Enumerate()
        {
            return this.ExecuteDataReader<Tables.MavenArtifacts_Versions>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_IncrementDownloadCount
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_IncrementDownloadCount : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_IncrementDownloadCount"/> class.
        /// </summary>
        public MavenArtifacts_IncrementDownloadCount(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string Version_Text, string File_Type)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@File_Type", DbType.String, 20, ParameterDirection.Input, File_Type);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenArtifacts_SetReleaseVersion
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenArtifacts_SetReleaseVersion : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenArtifacts_SetReleaseVersion"/> class.
        /// </summary>
        public MavenArtifacts_SetReleaseVersion(int? Feed_Id, string GroupId_Text, string ArtifactId_Text, string ReleaseVersion_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@GroupId_Text", DbType.String, 200, ParameterDirection.Input, GroupId_Text);
            this.AddParam("@ArtifactId_Text", DbType.String, 100, ParameterDirection.Input, ArtifactId_Text);
            this.AddParam("@ReleaseVersion_Text", DbType.String, 50, ParameterDirection.Input, ReleaseVersion_Text);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenConnectors_CreateOrUpdateConnector
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenConnectors_CreateOrUpdateConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenConnectors_CreateOrUpdateConnector"/> class.
        /// </summary>
        public MavenConnectors_CreateOrUpdateConnector(int? Feed_Id, string Repository_Url, byte[] UserName_Bytes, byte[] Password_Bytes, int? Timeout_Period, string Filter_Csv, int? MavenConnector_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Repository_Url", DbType.AnsiString, 500, ParameterDirection.Input, Repository_Url);
            this.AddParam("@UserName_Bytes", DbType.Binary, 200, ParameterDirection.Input, UserName_Bytes);
            this.AddParam("@Password_Bytes", DbType.Binary, 200, ParameterDirection.Input, Password_Bytes);
            this.AddParam("@Timeout_Period", DbType.Int32, 0, ParameterDirection.Input, Timeout_Period);
            this.AddParam("@Filter_Csv", DbType.String, 1000, ParameterDirection.Input, Filter_Csv);
            this.AddParam("@MavenConnector_Id", DbType.Int32, 0, ParameterDirection.InputOutput, MavenConnector_Id);
        }

        /// <summary>
        /// Gets the @MavenConnector_Id parameter value.
        /// </summary>
        public int? MavenConnector_Id { get { return this.GetParamVal<int?>("@MavenConnector_Id"); } }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenConnectors_DeleteConnector
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenConnectors_DeleteConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenConnectors_DeleteConnector"/> class.
        /// </summary>
        public MavenConnectors_DeleteConnector(int? Feed_Id, int? MavenConnector_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@MavenConnector_Id", DbType.Int32, 0, ParameterDirection.Input, MavenConnector_Id);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure MavenConnectors_GetConnectors
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class MavenConnectors_GetConnectors : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MavenConnectors_GetConnectors"/> class.
        /// </summary>
        public MavenConnectors_GetConnectors()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenConnectors> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.MavenConnectors>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.MavenConnectors> Enumerate()
        {
            return this.ExecuteDataReader<Tables.MavenConnectors>();
        }
    }
    /// <summary>
    /// Wraps the stored procedure NpmConnectors_CreateOrUpdateConnector
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class NpmConnectors_CreateOrUpdateConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmConnectors_CreateOrUpdateConnector"/> class.
        /// </summary>
        public NpmConnectors_CreateOrUpdateConnector(int? Feed_Id, string Registry_Url, string Filter_Csv)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Registry_Url", DbType.String, 1000, ParameterDirection.Input, Registry_Url);
            this.AddParam("@Filter_Csv", DbType.String, 1000, ParameterDirection.Input, Filter_Csv);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure NpmConnectors_CreateOrUpdatePackage
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class NpmConnectors_CreateOrUpdatePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmConnectors_CreateOrUpdatePackage"/> class.
        /// </summary>
        public NpmConnectors_CreateOrUpdatePackage(int? NpmConnector_Id, string Package_Name, string Package_Version, DateTime? Modified_Date, byte[] PackageJson_Bytes)
        {
            this.AddParam("@NpmConnector_Id", DbType.Int32, 0, ParameterDirection.Input, NpmConnector_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
            this.AddParam("@Package_Version", DbType.AnsiString, 200, ParameterDirection.Input, Package_Version);
            this.AddParam("@Modified_Date", DbType.DateTime, 0, ParameterDirection.Input, Modified_Date);
            this.AddParam("@PackageJson_Bytes", DbType.Binary, -1, ParameterDirection.Input, PackageJson_Bytes);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure NpmConnectors_DeleteConnector
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class NpmConnectors_DeleteConnector : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmConnectors_DeleteConnector"/> class.
        /// </summary>
        public NpmConnectors_DeleteConnector(int? Feed_Id, string Registry_Url)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Registry_Url", DbType.String, 1000, ParameterDirection.Input, Registry_Url);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure NpmConnectors_DeleteIndex
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class NpmConnectors_DeleteIndex : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmConnectors_DeleteIndex"/> class.
        /// </summary>
        public NpmConnectors_DeleteIndex(int? NpmConnector_Id)
        {
            this.AddParam("@NpmConnector_Id", DbType.Int32, 0, ParameterDirection.Input, NpmConnector_Id);
        }

        /// <summary>
        /// Executes the stored procedure without returning any result.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Wraps the stored procedure NpmConnectors_GetConnectors
    /// </summary>
    [CompilerGenerated]
    [GeneratedCode("Privobex.ProGetCore.Data.StoredProcedureWrapperClassGenerator.Generator", "1.0.0.14102")]
    public class NpmConnectors_GetConnectors : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NpmConnectors_GetConnectors"/> class.
        /// </summary>
        public NpmConnectors_GetConnectors()
        {
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.NpmConnectors> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NpmConnectors>();
        }

        /// <summary>
        /// Executes the stored procedure and returns the result.
        /// </summary>
        public IEnumerable<Tables.NpmConnectors> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NpmConnectors>();
        }
    }
}
