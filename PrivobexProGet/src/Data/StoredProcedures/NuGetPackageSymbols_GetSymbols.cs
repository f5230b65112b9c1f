using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets the package for the provided symbol.</summary>
    public class NuGetPackageSymbols_GetSymbols : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackageSymbols_GetSymbols instance.
        /// </summary>
        public NuGetPackageSymbols_GetSymbols(int? Feed_Id, byte[] Symbol_Id, string SymbolFileName_Text, int? Symbol_Age)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Symbol_Id", DbType.Binary, 16, ParameterDirection.Input, Symbol_Id);
            this.AddParam("@SymbolFileName_Text", DbType.String, 255, ParameterDirection.Input, SymbolFileName_Text);
            this.AddParam("@Symbol_Age", DbType.Int32, 0, ParameterDirection.Input, Symbol_Age);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NuGetPackageSymbols instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackageSymbols> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetPackageSymbols>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NuGetPackageSymbols instances.
        /// </summary>
        public IEnumerable<Tables.NuGetPackageSymbols> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetPackageSymbols>();
        }
    }
}
