/*
 * Runs a stored procedure for one feed, package id and version text that yields two tables,
 * package rows and symbol rows. Execute keeps both in a DataSet inside Packages_GetPackage_Output,
 * whose properties map each table when they are read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetPackage : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetPackage(int? Feed_Id, string Package_Id, string Version_Text)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
        }
        public Packages_GetPackage_Output Execute()
        {
            // The output properties fetch tables by these exact names, so renaming one here
            // without the other breaks the lookup.
            return new Packages_GetPackage_Output(this.ExecuteDataSet(new[] { "Packages_Extended", "Symbols" }));
        }
        public sealed class Packages_GetPackage_Output
        {
            private System.Data.DataSet dataSet;
            internal Packages_GetPackage_Output(System.Data.DataSet dataSet) 
            {
                this.dataSet = dataSet;
            }
            public IEnumerable<Tables.Packages_Extended> Packages_Extended
            {
                // Each read calls AsStrongTyped again on the stored table, and nothing is cached.
                get { return dataSet.Tables["Packages_Extended"].AsStrongTyped<Tables.Packages_Extended>(); }
            }
            public IEnumerable<Tables.Symbols> Symbols
            {
                get { return dataSet.Tables["Symbols"].AsStrongTyped<Tables.Symbols>(); }
            }
        }
    }
}
