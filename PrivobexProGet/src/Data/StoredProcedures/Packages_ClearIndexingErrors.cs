/*
 * Runs a stored procedure that clears package indexing errors. It passes one single-character
 * indicator named for deleting ignored errors, and nothing is read back.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    #pragma warning disable 1591

    public class Packages_ClearIndexingErrors : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Packages_ClearIndexingErrors(String DeleteIgnoredErrors_Indicator)
        {
            this.AddParam("@DeleteIgnoredErrors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeleteIgnoredErrors_Indicator);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }

    #pragma warning restore 1591
}
