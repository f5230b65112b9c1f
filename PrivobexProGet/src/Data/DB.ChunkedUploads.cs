/*
 * Tracks uploads that arrive in parts, using four stored procedures: one opens an upload with its
 * expected length and part size, one records each finished part, one removes an upload, and one
 * reads uploads and their parts back together. Every write passes both the feed id and an ANSI
 * Upload_Id of up to 100 characters. Only the read returns data: it opens a multi-result reader
 * and fills a two-list output object in a fixed order. Each operation has a blocking form and an
 * async form with matching parameters.
 */
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context
        {
            /// <summary>
            /// Part_Index is Int32 and Part_Size is Int64, so one part can be larger than 2 GB
            /// while its index stays within Int32 range. Completed_Date is sent as DbType.DateTime
            /// exactly as given, with no conversion to UTC or any other zone here.
            /// </summary>
            public void ChunkedUploads_AddPart(System.Int32? Feed_Id, string Upload_Id, System.Int32? Part_Index, System.Int64? Part_Size, System.DateTime? Completed_Date)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id),
                    new Privobex.Data.GenericDbParameter("@Part_Index", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Part_Index),
                    new Privobex.Data.GenericDbParameter("@Part_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Part_Size),
                    new Privobex.Data.GenericDbParameter("@Completed_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Completed_Date)
                };
                
                this.ExecuteNonQuery("ChunkedUploads_AddPart", @params);
            }
            
            /// <summary>
            /// Builds the same five parameters in the same order as AddPart; keep the two in step.
            /// </summary>
            public System.Threading.Tasks.Task ChunkedUploads_AddPartAsync(System.Int32? Feed_Id, string Upload_Id, System.Int32? Part_Index, System.Int64? Part_Size, System.DateTime? Completed_Date)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id),
                    new Privobex.Data.GenericDbParameter("@Part_Index", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Part_Index),
                    new Privobex.Data.GenericDbParameter("@Part_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Part_Size),
                    new Privobex.Data.GenericDbParameter("@Completed_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Completed_Date)
                };
                
                return this.ExecuteNonQueryAsync("ChunkedUploads_AddPart", @params);
            }
            
            /// <summary>
            /// Sends just the two key values and no part index, so the call addresses the upload as
            /// a whole.
            /// </summary>
            public void ChunkedUploads_DeleteUpload(System.Int32? Feed_Id, string Upload_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id)
                };
                
                this.ExecuteNonQuery("ChunkedUploads_DeleteUpload", @params);
            }
            
            public System.Threading.Tasks.Task ChunkedUploads_DeleteUploadAsync(System.Int32? Feed_Id, string Upload_Id)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id)
                };
                
                return this.ExecuteNonQueryAsync("ChunkedUploads_DeleteUpload", @params);
            }
            
            /// <summary>
            /// Feed_Id defaults to null, and the null is still sent as a parameter rather than left
            /// out, so the procedure decides what an absent feed means.
            /// </summary>
            public Outputs.ChunkedUploads_GetUploads ChunkedUploads_GetUploads(System.Int32? Feed_Id = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id)
                };
                
                var __result = new Outputs.ChunkedUploads_GetUploads();
                // The using block disposes the data result after both sets are read. ToList copies
                // each set's rows first, so the returned lists do not depend on the reader staying
                // open.
                using (var __dataResult = this.Execute("ChunkedUploads_GetUploads", @params))
                {
                    // Result sets are consumed strictly in the order the procedure emits them:
                    // uploads first, then parts. If these reads or the procedure's selects were
                    // swapped, rows would be mapped onto the wrong table type.
                    __result.ChunkedUploads = StrongDataReader.Read<Tables.ChunkedUploads>(__dataResult).ToList();
                    // Moves the reader from the uploads set to the parts set; without this step
                    // the second read would not reach the part rows.
                    __dataResult.Reader.NextResult();
                    
                    __result.ChunkedUploadParts = StrongDataReader.Read<Tables.ChunkedUploadParts>(__dataResult).ToList();
                    __dataResult.Reader.NextResult();
                    
                }
                
                return __result;
            }
            
            /// <summary>
            /// Performs the same two-set read as the blocking version, but fills each set with
            /// ReadAllAsync and advances with NextResultAsync, so no step blocks a thread.
            /// ConfigureAwait(false) on every await avoids resuming on a captured context.
            /// </summary>
            public async Task<Outputs.ChunkedUploads_GetUploads> ChunkedUploads_GetUploadsAsync(System.Int32? Feed_Id = null)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id)
                };
                
                var __result = new Outputs.ChunkedUploads_GetUploads();
                using (var __dataResult = await this.ExecuteAsync("ChunkedUploads_GetUploads", @params).ConfigureAwait(false))
                {
                    __result.ChunkedUploads = await StrongDataReader.ReadAllAsync<Tables.ChunkedUploads>(__dataResult).ConfigureAwait(false);
                    await __dataResult.Reader.NextResultAsync().ConfigureAwait(false);
                    
                    __result.ChunkedUploadParts = await StrongDataReader.ReadAllAsync<Tables.ChunkedUploadParts>(__dataResult).ConfigureAwait(false);
                    await __dataResult.Reader.NextResultAsync().ConfigureAwait(false);
                    
                }
                
                return __result;
            }
            
            /// <summary>
            /// Opens an upload record. Both Expected_Length and Part_Size are Int64. Started_Date
            /// is supplied by the caller rather than taken here, so the caller chooses the clock
            /// and the time zone.
            /// </summary>
            public void ChunkedUploads_StartUpload(System.Int32? Feed_Id, string Upload_Id, System.Int64? Expected_Length, System.DateTime? Started_Date, System.Int64? Part_Size)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id),
                    new Privobex.Data.GenericDbParameter("@Expected_Length", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Expected_Length),
                    new Privobex.Data.GenericDbParameter("@Started_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Started_Date),
                    new Privobex.Data.GenericDbParameter("@Part_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Part_Size)
                };
                
                this.ExecuteNonQuery("ChunkedUploads_StartUpload", @params);
            }
            
            /// <summary>
            /// Async twin of StartUpload, with the same five parameters in the same order.
            /// </summary>
            public System.Threading.Tasks.Task ChunkedUploads_StartUploadAsync(System.Int32? Feed_Id, string Upload_Id, System.Int64? Expected_Length, System.DateTime? Started_Date, System.Int64? Part_Size)
            {
                var @params = new Privobex.Data.GenericDbParameter[]
                {
                    new Privobex.Data.GenericDbParameter("@Feed_Id", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, Feed_Id),
                    new Privobex.Data.GenericDbParameter("@Upload_Id", System.Data.DbType.AnsiString, 100, System.Data.ParameterDirection.Input, Upload_Id),
                    new Privobex.Data.GenericDbParameter("@Expected_Length", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Expected_Length),
                    new Privobex.Data.GenericDbParameter("@Started_Date", System.Data.DbType.DateTime, 0, System.Data.ParameterDirection.Input, Started_Date),
                    new Privobex.Data.GenericDbParameter("@Part_Size", System.Data.DbType.Int64, 0, System.Data.ParameterDirection.Input, Part_Size)
                };
                
                return this.ExecuteNonQueryAsync("ChunkedUploads_StartUpload", @params);
            }
        }
    }
}
