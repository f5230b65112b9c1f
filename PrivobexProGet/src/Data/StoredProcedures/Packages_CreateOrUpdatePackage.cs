/*
 * Creates or updates a package record in a feed. The constructor binds its identity, version,
 * frameworks, date, size, hash, nuspec bytes, flags and symbol-file XML. Execute runs the
 * procedure as a non-query and returns the one-character PackageHashRequired_Indicator read back
 * from its InputOutput parameter.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Packages_CreateOrUpdatePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Packages_CreateOrUpdatePackage(Int32? Feed_Id, String Package_Id, String Version_Text, String TargetFrameworks_Text, DateTime? Published_Date, Int64? Package_Size, Byte[] PackageHash_Bytes, Byte[] NuspecFile_Bytes, String Symbols_Indicator, String Source_Indicator, String Cached_Indicator, String SymbolFiles_Xml, String PackageHashRequired_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@TargetFrameworks_Text", DbType.AnsiString, 255, ParameterDirection.Input, TargetFrameworks_Text);
            this.AddParam("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date);
            this.AddParam("@Package_Size", DbType.Int64, 0, ParameterDirection.Input, Package_Size);
            // Hash bytes are capped at 64.
            this.AddParam("@PackageHash_Bytes", DbType.Binary, 64, ParameterDirection.Input, PackageHash_Bytes);
            // The nuspec content is sent whole as binary with no size limit (-1).
            this.AddParam("@NuspecFile_Bytes", DbType.Binary, -1, ParameterDirection.Input, NuspecFile_Bytes);
            this.AddParam("@Symbols_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Symbols_Indicator);
            this.AddParam("@Source_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Source_Indicator);
            this.AddParam("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator);
            // Symbol files go as one XML string; the size is 0 because XML has no declared length.
            this.AddParam("@SymbolFiles_Xml", DbType.Xml, 0, ParameterDirection.Input, SymbolFiles_Xml);
            // This parameter is InputOutput: the caller's value goes in, and the procedure's value
            // comes back after the run.
            this.AddParam("@PackageHashRequired_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, PackageHashRequired_Indicator);
        }

        public String PackageHashRequired_Indicator { get { return this.GetParamVal<String>("@PackageHashRequired_Indicator"); } }
        public String Execute()
        {
            // This must run before the indicator is read, so the value returned is the procedure's
            // and not the one passed in.
            this.ExecuteNonQuery();
            return this.PackageHashRequired_Indicator;
        }
    }

    #pragma warning restore 1591
}
