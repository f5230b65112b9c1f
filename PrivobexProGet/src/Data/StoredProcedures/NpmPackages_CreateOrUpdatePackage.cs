/*
 * Runs a stored procedure that creates or updates an npm package version from nine arguments: feed
 * id, package name, version text, package.json bytes, publish date, tag name, hash bytes, a cached
 * flag and size. The constructor binds every argument as an input parameter, and Execute runs the
 * procedure without reading back any row or output value.
 */
using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Creates or updates an NPM Package and its latest version.</summary>
    public class NpmPackages_CreateOrUpdatePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmPackages_CreateOrUpdatePackage instance.
        /// </summary>
        public NpmPackages_CreateOrUpdatePackage(int? Feed_Id, string Package_Name, string Version_Text, byte[] PackageJson_Bytes, DateTime? Published_Date, string Tag_Name, byte[] PackageHash_Bytes, string Cached_Indicator, long? Package_Size)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
            // The version text goes as a non-Unicode AnsiString, while the package name above goes
            // as a Unicode String; both have size 200.
            this.AddParam("@Version_Text", DbType.AnsiString, 200, ParameterDirection.Input, Version_Text);
            this.AddParam("@PackageJson_Bytes", DbType.Binary, -1, ParameterDirection.Input, PackageJson_Bytes);
            this.AddParam("@Published_Date", DbType.DateTime, 0, ParameterDirection.Input, Published_Date);
            this.AddParam("@Tag_Name", DbType.String, 200, ParameterDirection.Input, Tag_Name);
            // The hash parameter has size 20 bytes, where the NuGet package wrapper uses 64.
            this.AddParam("@PackageHash_Bytes", DbType.Binary, 20, ParameterDirection.Input, PackageHash_Bytes);
            // The cached flag is a one-character, fixed-length ANSI string, passed as given
            // without any check of its length or value.
            this.AddParam("@Cached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cached_Indicator);
            this.AddParam("@Package_Size", DbType.Int64, 0, ParameterDirection.Input, Package_Size);
        }

        /// <summary>
        /// Executes the stored procedure.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}
