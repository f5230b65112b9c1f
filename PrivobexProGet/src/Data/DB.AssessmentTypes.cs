/*
 * Exposes the assessment-type stored procedures (create-or-update, delete and list) on DB.Context,
 * each in a blocking and an async form. Each method fills a GenericDbParameter array matching the
 * procedure's signature and passes it, with the procedure name, to ExecuteNonQuery,
 * ExecuteNonQueryAsync, EnumerateTable or ExecuteTableAsync. Nullable enum arguments are turned
 * into strings before binding, or sent as null when unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// CreateOrUpdateAssessmentType partial-method declaration
            /// </summary>
            public void AssessmentTypes_CreateOrUpdateAssessmentType(string AssessmentType_Name, YNIndicator? BlockDownload_Indicator, int? Expiration_Days, string Severity_Code, int? Custom_Color, int? AssessmentType_Id = null)
            {
                // BlockDownload_Indicator is sent as the text of its YNIndicator member name in a
                // one-character fixed-length field, or as null when no value is given.
                // Severity_Code is a caller-supplied string bound the same way. The name allows
                // 200 Unicode characters. Custom_Color and Expiration_Days are plain nullable
                // Int32 values.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssessmentType_Name", DbType.String, 200, ParameterDirection.Input, AssessmentType_Name),
                    new GenericDbParameter("@BlockDownload_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, BlockDownload_Indicator.HasValue ? BlockDownload_Indicator.Value.ToString() : null),
                    new GenericDbParameter("@Expiration_Days", DbType.Int32, 0, ParameterDirection.Input, Expiration_Days),
                    new GenericDbParameter("@Severity_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Severity_Code),
                    new GenericDbParameter("@Custom_Color", DbType.Int32, 0, ParameterDirection.Input, Custom_Color),
                    new GenericDbParameter("@AssessmentType_Id", DbType.Int32, 0, ParameterDirection.InputOutput, AssessmentType_Id)
                };

                // Nothing is read from inParams after this call, so this wrapper hands no id back
                // to its caller.
                this.ExecuteNonQuery("AssessmentTypes_CreateOrUpdateAssessmentType", inParams);
            }

            /// <summary>
            /// CreateOrUpdateAssessmentType partial-method declaration
            /// </summary>
            public async Task AssessmentTypes_CreateOrUpdateAssessmentTypeAsync(string AssessmentType_Name, YNIndicator? BlockDownload_Indicator, int? Expiration_Days, string Severity_Code, int? Custom_Color, int? AssessmentType_Id = null)
            {
                // Mirrors the synchronous array exactly, including the HasValue check that turns a
                // missing indicator into null.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssessmentType_Name", DbType.String, 200, ParameterDirection.Input, AssessmentType_Name),
                    new GenericDbParameter("@BlockDownload_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, BlockDownload_Indicator.HasValue ? BlockDownload_Indicator.Value.ToString() : null),
                    new GenericDbParameter("@Expiration_Days", DbType.Int32, 0, ParameterDirection.Input, Expiration_Days),
                    new GenericDbParameter("@Severity_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Severity_Code),
                    new GenericDbParameter("@Custom_Color", DbType.Int32, 0, ParameterDirection.Input, Custom_Color),
                    new GenericDbParameter("@AssessmentType_Id", DbType.Int32, 0, ParameterDirection.InputOutput, AssessmentType_Id)
                };

                // ConfigureAwait(false) means the continuation does not need the caller's
                // synchronization context.
                await this.ExecuteNonQueryAsync("AssessmentTypes_CreateOrUpdateAssessmentType", inParams).ConfigureAwait(false);
            }

            /// <summary>
            /// DeleteAssessmentType partial-method declaration
            /// </summary>
            public void AssessmentTypes_DeleteAssessmentType(int? AssessmentType_Id)
            {
                // Deletes by id alone. A null id is passed through unchanged.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssessmentType_Id", DbType.Int32, 0, ParameterDirection.Input, AssessmentType_Id)
                };

                // Returns nothing, and reads no output.
                this.ExecuteNonQuery("AssessmentTypes_DeleteAssessmentType", inParams);
            }

            /// <summary>
            /// DeleteAssessmentType partial-method declaration
            /// </summary>
            public async Task AssessmentTypes_DeleteAssessmentTypeAsync(int? AssessmentType_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssessmentType_Id", DbType.Int32, 0, ParameterDirection.Input, AssessmentType_Id)
                };

                // Awaited with ConfigureAwait(false), like the other async writes.
                await this.ExecuteNonQueryAsync("AssessmentTypes_DeleteAssessmentType", inParams).ConfigureAwait(false);
            }

            /// <summary>
            /// GetAssessmentTypes partial-method declaration
            /// </summary>
            public IEnumerable<Tables.AssessmentTypes> AssessmentTypes_GetAssessmentTypes()
            {
                // No inputs, so the array is empty rather than null.
                var inParams = new GenericDbParameter[]
                {
                };

                // Returns the procedure's rows mapped to Tables.AssessmentTypes, as an
                // IEnumerable.
                return this.EnumerateTable<Tables.AssessmentTypes>("AssessmentTypes_GetAssessmentTypes", inParams);
            }
            /// <summary>
            /// GetAssessmentTypes partial-method declaration
            /// </summary>
            public Task<IList<Tables.AssessmentTypes>> AssessmentTypes_GetAssessmentTypesAsync()
            {
                var inParams = new GenericDbParameter[]
                {
                };

                // Returns the IList task directly, without awaiting it.
                return this.ExecuteTableAsync<Tables.AssessmentTypes>("AssessmentTypes_GetAssessmentTypes", inParams);
            }
        }
    }
}
