/*
 * Runs a stored procedure that saves one retention rule for a feed, with single-character
 * indicator flags, keep counts, two package id lists and a size trigger. It returns the rule's
 * sequence number read back after the call.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class FeedRetentionRules_CreateOrUpdateRule : WrappedStoredProcedure<ProGetDataFactory>
    {
        public FeedRetentionRules_CreateOrUpdateRule(Int32? Feed_Id, String DeletePrereleaseVersions_Indicator, String DeleteCached_Indicator, Int32? KeepVersions_Count, Int32? KeepUsedWithin_Days, String DeletePackageIds_Csv, String KeepPackageIds_Csv, Int64? SizeTrigger_KBytes, String SizeExclusive_Indicator, Int32? Sequence_Number)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            // Indicators are one-character fixed-length ANSI strings, a different database type
            // from the Unicode String parameters below.
            this.AddParam("@DeletePrereleaseVersions_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeletePrereleaseVersions_Indicator);
            this.AddParam("@DeleteCached_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, DeleteCached_Indicator);
            this.AddParam("@KeepVersions_Count", DbType.Int32, 0, ParameterDirection.Input, KeepVersions_Count);
            this.AddParam("@KeepUsedWithin_Days", DbType.Int32, 0, ParameterDirection.Input, KeepUsedWithin_Days);
            // Each package id list is passed as a single string with size -1, so this wrapper sets
            // no fixed length for it.
            this.AddParam("@DeletePackageIds_Csv", DbType.String, -1, ParameterDirection.Input, DeletePackageIds_Csv);
            this.AddParam("@KeepPackageIds_Csv", DbType.String, -1, ParameterDirection.Input, KeepPackageIds_Csv);
            // The size trigger is the only Int64 here, so it accepts values above Int32's
            // 2,147,483,647.
            this.AddParam("@SizeTrigger_KBytes", DbType.Int64, 0, ParameterDirection.Input, SizeTrigger_KBytes);
            this.AddParam("@SizeExclusive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, SizeExclusive_Indicator);
            // The sequence number is input-output, and Execute returns the value found in it after
            // the procedure runs.
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.InputOutput, Sequence_Number);
        }

        public Int32? Sequence_Number => this.GetParamVal<Int32?>("@Sequence_Number");

        public Int32? Execute()
        {
            this.ExecuteNonQuery();
            return this.Sequence_Number;
        }
    }
}
