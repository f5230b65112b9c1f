/*
 * Runs a stored procedure that creates or updates a NuGet package version from thirteen arguments.
 * These cover identity, target frameworks, publish date, size, hash, nuspec bytes, symbol-file XML
 * and four one-character indicators. PackageHashRequired_Indicator is the only parameter sent both
 * ways. Execute runs the procedure and then returns that parameter's value, so the caller receives
 * the procedure's answer directly.
 */
using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Creates or updates a NuGet package.</summary>
    public class NuGetPackages_CreateOrUpdatePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_CreateOrUpdatePackage instance.
        /// </summary>
        public NuGetPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Id, string Version_Text, string TargetFrameworks_Text, DateTime? Published_Date, long? Package_Size, byte[] PackageHash_Bytes, byte[] NuspecFile_Bytes, string Symbols_Indicator, string Source_Indicator, string Cached_Indicator, string SymbolFiles_Xml, string PackageHashRequired_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            // Here the version is a Unicode String of size 50, unlike the npm wrappers' 200-length
            // AnsiString.
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@TargetFrameworks_Text", DbType.AnsiString, 255, ParameterDirection.Input, TargetFrameworks_Text);
            this.AddParam("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date);
            this.AddParam("@Package_Size", DbType.Int64, 0, ParameterDirection.Input, Package_Size);
            // The hash parameter has size 64 bytes, where the npm package wrapper uses 20.
            this.AddParam("@PackageHash_Bytes", DbType.Binary, 64, ParameterDirection.Input, PackageHash_Bytes);
            this.AddParam("@NuspecFile_Bytes", DbType.Binary, -1, ParameterDirection.Input, NuspecFile_Bytes);
            this.AddParam("@Symbols_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Symbols_Indicator);
            this.AddParam("@Source_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Source_Indicator);
            this.AddParam("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator);
            // The symbol-file list travels as a string typed DbType.Xml with size 0, so the text
            // is passed as given.
            this.AddParam("@SymbolFiles_Xml", DbType.Xml, 0, ParameterDirection.Input, SymbolFiles_Xml);
            // InputOutput lets the procedure overwrite the indicator that Execute returns.
            this.AddParam("@PackageHashRequired_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, PackageHashRequired_Indicator);
        }

        /// <summary>
        /// Reads the indicator's current value from the parameter; it is meaningful as output only
        /// after the procedure has run.
        /// </summary>
        public string PackageHashRequired_Indicator
        {
            get { return this.GetParamVal<string>("@PackageHashRequired_Indicator"); }
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure.
        /// </summary>
        public string Execute()
        {
            this.ExecuteNonQuery();
            // This read must follow ExecuteNonQuery so that it picks up whatever the procedure
            // wrote into the parameter.
            return PackageHashRequired_Indicator;
        }
    }
}
