/*
 * Maps the asset-item stored procedures onto DB.Context: create-or-update of an item, delete,
 * fetch by id, list the contents for an item, and list a feed's items. Item rows carry a feed id,
 * an optional parent item id and a directory flag, so items can sit under other items. Each method
 * builds a GenericDbParameter array and passes it to one of the context's execution helpers. The
 * create-or-update pair returns the id found in its InputOutput parameter after execution.
 */
using System;
using System.Linq;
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
            /// CreateOrUpdateItem partial-method declaration
            /// </summary>
            public int? Assets_CreateOrUpdateItem(int? Feed_Id, string AssetItem_Name, int? Parent_AssetItem_Id, long? AssetItem_Size, string ContentType_Text, byte[] SHA1Hash_Bytes, DateTime? Modified_Date, DateTime? Created_Date, YNIndicator? Directory_Indicator, int? AssetItem_Id = null)
            {
                // Ten parameters in a fixed order; the InputOutput @AssetItem_Id comes last, at
                // index 9, and the return statement depends on that. The hash is declared as 20
                // bytes of binary, the length of a SHA-1 digest. The size travels as Int64, so
                // values above Int32's 2,147,483,647 fit. Directory_Indicator goes as its enum
                // name text in one character, or null.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@AssetItem_Name", DbType.String, 200, ParameterDirection.Input, AssetItem_Name),
                    new GenericDbParameter("@Parent_AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, Parent_AssetItem_Id),
                    new GenericDbParameter("@AssetItem_Size", DbType.Int64, 0, ParameterDirection.Input, AssetItem_Size),
                    new GenericDbParameter("@ContentType_Text", DbType.AnsiString, 200, ParameterDirection.Input, ContentType_Text),
                    new GenericDbParameter("@SHA1Hash_Bytes", DbType.Binary, 20, ParameterDirection.Input, SHA1Hash_Bytes),
                    new GenericDbParameter("@Modified_Date", DbType.DateTime, 0, ParameterDirection.Input, Modified_Date),
                    new GenericDbParameter("@Created_Date", DbType.DateTime, 0, ParameterDirection.Input, Created_Date),
                    new GenericDbParameter("@Directory_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Directory_Indicator.HasValue ? Directory_Indicator.Value.ToString() : null),
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.InputOutput, AssetItem_Id)
                };

                // After this call, the procedure's value for @AssetItem_Id is read from
                // inParams[9].
                this.ExecuteNonQuery("Assets_CreateOrUpdateItem", inParams);

                // DBNull becomes null; otherwise the boxed int is unboxed. For example, a new item
                // with AssetItem_Id null comes back as whatever id the procedure wrote. If the
                // array is reordered, the index 9 must move with @AssetItem_Id.
                return (int?)(Convert.IsDBNull(inParams[9].Value) ? null : inParams[9].Value);
            }
            /// <summary>
            /// CreateOrUpdateItem partial-method declaration
            /// </summary>
            public Task<int?> Assets_CreateOrUpdateItemAsync(int? Feed_Id, string AssetItem_Name, int? Parent_AssetItem_Id, long? AssetItem_Size, string ContentType_Text, byte[] SHA1Hash_Bytes, DateTime? Modified_Date, DateTime? Created_Date, YNIndicator? Directory_Indicator, int? AssetItem_Id = null)
            {
                // Same ten-entry layout as the synchronous overload, so @AssetItem_Id again sits
                // at index 9.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@AssetItem_Name", DbType.String, 200, ParameterDirection.Input, AssetItem_Name),
                    new GenericDbParameter("@Parent_AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, Parent_AssetItem_Id),
                    new GenericDbParameter("@AssetItem_Size", DbType.Int64, 0, ParameterDirection.Input, AssetItem_Size),
                    new GenericDbParameter("@ContentType_Text", DbType.AnsiString, 200, ParameterDirection.Input, ContentType_Text),
                    new GenericDbParameter("@SHA1Hash_Bytes", DbType.Binary, 20, ParameterDirection.Input, SHA1Hash_Bytes),
                    new GenericDbParameter("@Modified_Date", DbType.DateTime, 0, ParameterDirection.Input, Modified_Date),
                    new GenericDbParameter("@Created_Date", DbType.DateTime, 0, ParameterDirection.Input, Created_Date),
                    new GenericDbParameter("@Directory_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Directory_Indicator.HasValue ? Directory_Indicator.Value.ToString() : null),
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.InputOutput, AssetItem_Id)
                };

                // Returns the task unawaited. The 9 names the array slot of @AssetItem_Id, the
                // same slot the synchronous overload reads.
                return this.ExecuteScalarAsync<int?>("Assets_CreateOrUpdateItem", inParams, 9);
            }

            /// <summary>
            /// DeleteItem partial-method declaration
            /// </summary>
            public void Assets_DeleteItem(int? AssetItem_Id)
            {
                // Deletes by item id alone; no feed id is sent.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Returns nothing, and reads no output.
                this.ExecuteNonQuery("Assets_DeleteItem", inParams);
            }

            /// <summary>
            /// DeleteItem partial-method declaration
            /// </summary>
            public async Task Assets_DeleteItemAsync(int? AssetItem_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Awaited with ConfigureAwait(false), so the continuation does not need the
                // caller's context.
                await this.ExecuteNonQueryAsync("Assets_DeleteItem", inParams).ConfigureAwait(false);
            }

            /// <summary>
            /// GetItem partial-method declaration
            /// </summary>
            public Tables.AssetItems Assets_GetItem(int? AssetItem_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Returns the first mapped row, or the default of Tables.AssetItems when the id
                // matches nothing.
                return this.EnumerateTable<Tables.AssetItems>("Assets_GetItem", inParams).FirstOrDefault();
            }
            /// <summary>
            /// GetItem partial-method declaration
            /// </summary>
            public async Task<Tables.AssetItems> Assets_GetItemAsync(int? AssetItem_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Awaits the whole list, then takes its first element.
                return (await this.ExecuteTableAsync<Tables.AssetItems>("Assets_GetItem", inParams).ConfigureAwait(false)).FirstOrDefault();
            }

            /// <summary>
            /// GetItemContents partial-method declaration
            /// </summary>
            public IEnumerable<Tables.AssetItems> Assets_GetItemContents(int? Feed_Id, int? AssetItem_Id)
            {
                // Filters by a feed id and an item id together, both nullable Int32 inputs.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Returns every row the procedure yields, as an IEnumerable.
                return this.EnumerateTable<Tables.AssetItems>("Assets_GetItemContents", inParams);
            }
            /// <summary>
            /// GetItemContents partial-method declaration
            /// </summary>
            public Task<IList<Tables.AssetItems>> Assets_GetItemContentsAsync(int? Feed_Id, int? AssetItem_Id)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@AssetItem_Id", DbType.Int32, 0, ParameterDirection.Input, AssetItem_Id)
                };

                // Returns the IList task without awaiting it.
                return this.ExecuteTableAsync<Tables.AssetItems>("Assets_GetItemContents", inParams);
            }

            /// <summary>
            /// GetItems partial-method declaration
            /// </summary>
            public IEnumerable<Tables.AssetItems> Assets_GetItems(int? Feed_Id, YNIndicator? Recursive_Indicator = null)
            {
                // Recursive_Indicator defaults to null and is bound as null when omitted. When it
                // has a value, it goes as its enum name text in a one-character field.
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Recursive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Recursive_Indicator.HasValue ? Recursive_Indicator.Value.ToString() : null)
                };

                // Returns the feed's item rows as an IEnumerable.
                return this.EnumerateTable<Tables.AssetItems>("Assets_GetItems", inParams);
            }
            /// <summary>
            /// GetItems partial-method declaration
            /// </summary>
            public Task<IList<Tables.AssetItems>> Assets_GetItemsAsync(int? Feed_Id, YNIndicator? Recursive_Indicator = null)
            {
                var inParams = new GenericDbParameter[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Recursive_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Recursive_Indicator.HasValue ? Recursive_Indicator.Value.ToString() : null)
                };

                // Returns the task unawaited; the caller gets an IList when it completes.
                return this.ExecuteTableAsync<Tables.AssetItems>("Assets_GetItems", inParams);
            }
        }
    }
}
