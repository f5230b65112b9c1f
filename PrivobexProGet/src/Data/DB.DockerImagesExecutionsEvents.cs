/*
 * Turns calls to named database procedures into typed C# methods on the shared Context. The
 * procedures cover container blobs and images, event occurrences, event types and executions.
 * Every method builds an array of GenericDbParameter values (name, DbType, size, direction, value)
 * and passes it with the procedure name to a context helper. ExecuteNonQuery handles writes,
 * EnumerateTable or ExecuteTableAsync handle a single row set, and Execute/ExecuteAsync with
 * StrongDataReader handle a procedure that returns two result sets. Each operation has a
 * synchronous method and an Async twin that send the same procedure name and parameter list, so
 * both must change together. The methods keep no fields of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data
{
    public static partial class DB
    {
        public sealed partial class Context : ProGetDatabaseContext
        {
            
            /// <summary>
            /// Opens an upload record for a feed by running DockerBlobs_StartUpload with the feed
            /// id and upload id; no result is read back.
            /// </summary>
            public void DockerBlobs_StartUpload(
                int? Feed_Id,
                string Upload_Id
            )
            {
                // Parameter names must match the procedure's declared parameters; Feed_Id is int?
                // so a null id is still sent as a parameter, and the size 0 on Int32 is ignored
                // for a fixed-width type while the upload id is capped at 50 non-Unicode
                // characters.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Upload_Id", DbType.AnsiString, 50, ParameterDirection.Input, Upload_Id)
                };
                
                // ExecuteNonQuery returns nothing to the caller here, so any failure surfaces only
                // as an exception from the helper.
                this.ExecuteNonQuery("DockerBlobs_StartUpload", procedureParameters);
            }

            /// <summary>
            /// Same call as DockerBlobs_StartUpload but returns the helper's Task directly without
            /// async/await, so building the parameters happens synchronously and the database work
            /// is awaited by the caller.
            /// </summary>
            public Task DockerBlobs_StartUploadAsync(
                int? Feed_Id,
                string Upload_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Upload_Id", DbType.AnsiString, 50, ParameterDirection.Input, Upload_Id)
                };
                
                return this.ExecuteNonQueryAsync("DockerBlobs_StartUpload", procedureParameters);
            }

            /// <summary>
            /// Stores one image through DockerImages_CreateImage, keyed by feed, repository, tag
            /// and digest, with the manifest passed as raw bytes rather than text so the caller
            /// controls its encoding.
            /// </summary>
            public void DockerImages_CreateImage(
                int? Feed_Id,
                string Repository_Name,
                string Tag_Name,
                string Image_Digest,
                byte[] ManifestJson_Bytes
            )
            {
                // Widths here are the contract with the procedure: repository names up to 255
                // characters, tag and digest up to 128 each, and the manifest as binary of size -1
                // instead of a fixed length.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Tag_Name", DbType.AnsiString, 128, ParameterDirection.Input, Tag_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest),
                    new GenericDbParameter("@ManifestJson_Bytes", DbType.Binary, -1, ParameterDirection.Input, ManifestJson_Bytes)
                };
                
                this.ExecuteNonQuery("DockerImages_CreateImage", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_CreateImage; its parameter list must stay identical,
            /// including the 255/128/128 widths and the binary manifest.
            /// </summary>
            public Task DockerImages_CreateImageAsync(
                int? Feed_Id,
                string Repository_Name,
                string Tag_Name,
                string Image_Digest,
                byte[] ManifestJson_Bytes
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Tag_Name", DbType.AnsiString, 128, ParameterDirection.Input, Tag_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest),
                    new GenericDbParameter("@ManifestJson_Bytes", DbType.Binary, -1, ParameterDirection.Input, ManifestJson_Bytes)
                };
                
                return this.ExecuteNonQueryAsync("DockerImages_CreateImage", procedureParameters);
            }

            /// <summary>
            /// Removes an image by feed, repository and digest; no tag is passed, so the procedure
            /// identifies the image by digest alone within the repository.
            /// </summary>
            public void DockerImages_DeleteImage(
                int? Feed_Id,
                string Repository_Name,
                string Image_Digest
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest)
                };
                
                this.ExecuteNonQuery("DockerImages_DeleteImage", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_DeleteImage, returning the pending Task from
            /// ExecuteNonQueryAsync.
            /// </summary>
            public Task DockerImages_DeleteImageAsync(
                int? Feed_Id,
                string Repository_Name,
                string Image_Digest
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest)
                };
                
                return this.ExecuteNonQueryAsync("DockerImages_DeleteImage", procedureParameters);
            }

            /// <summary>
            /// Looks up one image where the last argument may be either a tag or a digest; its
            /// 128-character width equals both Tag_Name and Image_Digest in
            /// DockerImages_CreateImage, so either kind of value fits.
            /// </summary>
            public DockerImages DockerImages_GetImage(
                int? Feed_Id,
                string Repository_Name,
                string TagOrDigest_Name
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@TagOrDigest_Name", DbType.AnsiString, 128, ParameterDirection.Input, TagOrDigest_Name)
                };

                
                // FirstOrDefault keeps only the first row the procedure yields and returns the
                // type's default (null for a class) when no image matches, so callers must handle
                // a missing image.
                return this.EnumerateTable<DockerImages>("DockerImages_GetImage", procedureParameters).FirstOrDefault();
            }

            /// <summary>
            /// Async twin of DockerImages_GetImage; it must be async because it awaits the list and
            /// then picks its first element.
            /// </summary>
            public async Task<DockerImages> DockerImages_GetImageAsync(
                int? Feed_Id,
                string Repository_Name,
                string TagOrDigest_Name
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@TagOrDigest_Name", DbType.AnsiString, 128, ParameterDirection.Input, TagOrDigest_Name)
                };

                
                // ExecuteTableAsync produces an IList, and FirstOrDefault then takes its first
                // entry or the default when the list is empty; ConfigureAwait(false) lets the
                // continuation run without returning to the caller's synchronization context.
                return (await this.ExecuteTableAsync<DockerImages>("DockerImages_GetImage", procedureParameters).ConfigureAwait(false)).FirstOrDefault();
            }
            
            /// <summary>
            /// Lists images for a feed; Repository_Name defaults to null, and that null is still
            /// sent as a parameter, so narrowing by repository is left to the procedure.
            /// </summary>
            public IEnumerable<DockerImages> DockerImages_GetImages(
                int? Feed_Id,
                string Repository_Name = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name)
                };
                // The sequence from EnumerateTable is returned as is, so the caller decides how
                // far to enumerate it.
                return this.EnumerateTable<DockerImages>("DockerImages_GetImages", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_GetImages; unlike the synchronous version it returns an
            /// IList, so the rows are available as a complete list when the Task finishes.
            /// </summary>
            public Task<IList<DockerImages>> DockerImages_GetImagesAsync(
                int? Feed_Id,
                string Repository_Name = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name)
                };
                return this.ExecuteTableAsync<DockerImages>("DockerImages_GetImages", procedureParameters);
            }
            
            /// <summary>
            /// Lists repositories of a feed, optionally with a search term of up to 255 non-Unicode
            /// characters; a null term is sent through unchanged.
            /// </summary>
            public IEnumerable<DockerRepositories> DockerImages_GetRepositories(
                int? Feed_Id,
                string SearchTerm_Text = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@SearchTerm_Text", DbType.AnsiString, 255, ParameterDirection.Input, SearchTerm_Text)
                };
                return this.EnumerateTable<DockerRepositories>("DockerImages_GetRepositories", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_GetRepositories, returning the IList from
            /// ExecuteTableAsync without awaiting it here.
            /// </summary>
            public Task<IList<DockerRepositories>> DockerImages_GetRepositoriesAsync(
                int? Feed_Id,
                string SearchTerm_Text = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@SearchTerm_Text", DbType.AnsiString, 255, ParameterDirection.Input, SearchTerm_Text)
                };
                return this.ExecuteTableAsync<DockerRepositories>("DockerImages_GetRepositories", procedureParameters);
            }
            
            /// <summary>
            /// Lists the tag rows of one repository in a feed as DockerImageTags, using the same
            /// 255-character repository width as the other image calls.
            /// </summary>
            public IEnumerable<DockerImageTags> DockerImages_GetTags(
                int? Feed_Id,
                string Repository_Name
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name)
                };
                return this.EnumerateTable<DockerImageTags>("DockerImages_GetTags", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_GetTags; keep both parameter lists in step.
            /// </summary>
            public Task<IList<DockerImageTags>> DockerImages_GetTagsAsync(
                int? Feed_Id,
                string Repository_Name
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name)
                };
                return this.ExecuteTableAsync<DockerImageTags>("DockerImages_GetTags", procedureParameters);
            }
            
            /// <summary>
            /// Asks the procedure to bump the download count of the image identified by feed,
            /// repository and digest; a tag is not accepted, so callers holding a tag must resolve
            /// it to a digest first, for example with DockerImages_GetImage.
            /// </summary>
            public void DockerImages_IncrementDownloadCount(
                int? Feed_Id,
                string Repository_Name,
                string Image_Digest
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest)
                };
                
                this.ExecuteNonQuery("DockerImages_IncrementDownloadCount", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_IncrementDownloadCount.
            /// </summary>
            public Task DockerImages_IncrementDownloadCountAsync(
                int? Feed_Id,
                string Repository_Name,
                string Image_Digest
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@Image_Digest", DbType.AnsiString, 128, ParameterDirection.Input, Image_Digest)
                };
                
                return this.ExecuteNonQueryAsync("DockerImages_IncrementDownloadCount", procedureParameters);
            }

            /// <summary>
            /// Writes repository descriptions; both texts are optional and default to null, which
            /// is still passed as a value, so a call that sets only the short text also sends a
            /// null full text.
            /// </summary>
            public void DockerImages_UpdateDescription(
                int? Feed_Id,
                string Repository_Name,
                string ShortDescription_Text = null,
                string FullDescription_Text = null
            )
            {
                // Unlike the ANSI key columns, the descriptions use DbType.String (Unicode), with
                // the short text limited to 100 characters and the full text given size -1.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@ShortDescription_Text", DbType.String, 100, ParameterDirection.Input, ShortDescription_Text),
                    new GenericDbParameter("@FullDescription_Text", DbType.String, -1, ParameterDirection.Input, FullDescription_Text)
                };
                
                this.ExecuteNonQuery("DockerImages_UpdateDescription", procedureParameters);
            }

            /// <summary>
            /// Async twin of DockerImages_UpdateDescription with the same Unicode widths and null
            /// defaults.
            /// </summary>
            public Task DockerImages_UpdateDescriptionAsync(
                int? Feed_Id,
                string Repository_Name,
                string ShortDescription_Text = null,
                string FullDescription_Text = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Repository_Name", DbType.AnsiString, 255, ParameterDirection.Input, Repository_Name),
                    new GenericDbParameter("@ShortDescription_Text", DbType.String, 100, ParameterDirection.Input, ShortDescription_Text),
                    new GenericDbParameter("@FullDescription_Text", DbType.String, -1, ParameterDirection.Input, FullDescription_Text)
                };
                
                return this.ExecuteNonQueryAsync("DockerImages_UpdateDescription", procedureParameters);
            }
            
            /// <summary>
            /// Fetches one event occurrence by id and returns the first row, or the default when
            /// the id is unknown.
            /// </summary>
            public EventOccurrences EventOccurrences_GetOccurrence(
                int? EventOccurrence_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@EventOccurrence_Id", DbType.Int32, 0, ParameterDirection.Input, EventOccurrence_Id)
                };

                
                // FirstOrDefault drops any rows after the first and yields null for a class type
                // when nothing matches.
                return this.EnumerateTable<EventOccurrences>("EventOccurrences_GetOccurrence", procedureParameters).FirstOrDefault();
            }

            /// <summary>
            /// Async twin of EventOccurrences_GetOccurrence that awaits the full list before taking
            /// its first element.
            /// </summary>
            public async Task<EventOccurrences> EventOccurrences_GetOccurrenceAsync(
                int? EventOccurrence_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@EventOccurrence_Id", DbType.Int32, 0, ParameterDirection.Input, EventOccurrence_Id)
                };

                
                return (await this.ExecuteTableAsync<EventOccurrences>("EventOccurrences_GetOccurrence", procedureParameters).ConfigureAwait(false)).FirstOrDefault();
            }
            
            /// <summary>
            /// Lists event occurrences with three optional inputs (feed, user name, count); every
            /// argument defaults to null, so a call with no arguments sends three null parameters.
            /// </summary>
            public IEnumerable<EventOccurrences> EventOccurrences_GetOccurrences(
                int? Feed_Id = null,
                string User_Name = null,
                int? Count = null
            )
            {
                // Count is sent as an Int32 like the ids; the user name is capped at 255
                // non-Unicode characters.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@User_Name", DbType.AnsiString, 255, ParameterDirection.Input, User_Name),
                    new GenericDbParameter("@Count", DbType.Int32, 0, ParameterDirection.Input, Count)
                };
                return this.EnumerateTable<EventOccurrences>("EventOccurrences_GetOccurrences", procedureParameters);
            }

            /// <summary>
            /// Async twin of EventOccurrences_GetOccurrences; the null defaults must match the
            /// synchronous version so both behave alike.
            /// </summary>
            public Task<IList<EventOccurrences>> EventOccurrences_GetOccurrencesAsync(
                int? Feed_Id = null,
                string User_Name = null,
                int? Count = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@User_Name", DbType.AnsiString, 255, ParameterDirection.Input, User_Name),
                    new GenericDbParameter("@Count", DbType.Int32, 0, ParameterDirection.Input, Count)
                };
                return this.ExecuteTableAsync<EventOccurrences>("EventOccurrences_GetOccurrences", procedureParameters);
            }
            
            /// <summary>
            /// Returns the EventOccurrences_Users rows from a procedure that takes no input.
            /// </summary>
            public IEnumerable<EventOccurrences_Users> EventOccurrences_GetUsers()
            {
                // An empty array still has to be passed to the helper, and new[] with no elements
                // cannot infer a type, so GenericDbParameter[] is written out.
                var procedureParameters = new GenericDbParameter[]
                {
                };
                return this.EnumerateTable<EventOccurrences_Users>("EventOccurrences_GetUsers", procedureParameters);
            }

            /// <summary>
            /// Async twin of EventOccurrences_GetUsers, also passing an explicitly typed empty
            /// parameter array.
            /// </summary>
            public Task<IList<EventOccurrences_Users>> EventOccurrences_GetUsersAsync()
            {
                var procedureParameters = new GenericDbParameter[]
                {
                };
                return this.ExecuteTableAsync<EventOccurrences_Users>("EventOccurrences_GetUsers", procedureParameters);
            }
            
            /// <summary>
            /// Records an event by code, with an optional feed and up to two name/value detail
            /// pairs; unused slots stay null and are sent as null values.
            /// </summary>
            public void Events_RaiseEvent(
                string Event_Code,
                int? Feed_Id = null,
                string Detail1_Name = null,
                string Detail1_Value = null,
                string Detail2_Name = null,
                string Detail2_Value = null
            )
            {
                // Event_Code is AnsiStringFixedLength of size 6, a fixed-width code unlike the
                // variable-width strings elsewhere; detail names are Unicode up to 50 characters
                // and detail values use size -1.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Event_Code", DbType.AnsiStringFixedLength, 6, ParameterDirection.Input, Event_Code),
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Detail1_Name", DbType.String, 50, ParameterDirection.Input, Detail1_Name),
                    new GenericDbParameter("@Detail1_Value", DbType.String, -1, ParameterDirection.Input, Detail1_Value),
                    new GenericDbParameter("@Detail2_Name", DbType.String, 50, ParameterDirection.Input, Detail2_Name),
                    new GenericDbParameter("@Detail2_Value", DbType.String, -1, ParameterDirection.Input, Detail2_Value)
                };
                
                this.ExecuteNonQuery("Events_RaiseEvent", procedureParameters);
            }

            /// <summary>
            /// Async twin of Events_RaiseEvent; the fixed-length code and detail widths must match
            /// the synchronous list.
            /// </summary>
            public Task Events_RaiseEventAsync(
                string Event_Code,
                int? Feed_Id = null,
                string Detail1_Name = null,
                string Detail1_Value = null,
                string Detail2_Name = null,
                string Detail2_Value = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Event_Code", DbType.AnsiStringFixedLength, 6, ParameterDirection.Input, Event_Code),
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Detail1_Name", DbType.String, 50, ParameterDirection.Input, Detail1_Name),
                    new GenericDbParameter("@Detail1_Value", DbType.String, -1, ParameterDirection.Input, Detail1_Value),
                    new GenericDbParameter("@Detail2_Name", DbType.String, 50, ParameterDirection.Input, Detail2_Name),
                    new GenericDbParameter("@Detail2_Value", DbType.String, -1, ParameterDirection.Input, Detail2_Value)
                };
                
                return this.ExecuteNonQueryAsync("Events_RaiseEvent", procedureParameters);
            }
            
            /// <summary>
            /// Returns every row of EventTypes_GetEventTypes as Tables.EventTypes, with no filter
            /// parameters.
            /// </summary>
            public IEnumerable<Tables.EventTypes> EventTypes_GetEventTypes()
            {
                var procedureParameters = new GenericDbParameter[]
                {
                };
                return this.EnumerateTable<Tables.EventTypes>("EventTypes_GetEventTypes", procedureParameters);
            }

            /// <summary>
            /// Async twin of EventTypes_GetEventTypes using an empty typed parameter array.
            /// </summary>
            public Task<IList<Tables.EventTypes>> EventTypes_GetEventTypesAsync()
            {
                var procedureParameters = new GenericDbParameter[]
                {
                };
                return this.ExecuteTableAsync<Tables.EventTypes>("EventTypes_GetEventTypes", procedureParameters);
            }
            
            /// <summary>
            /// Appends a log message to an execution; the level is an int and the text arrives as
            /// bytes sent as binary, so the caller chooses the text encoding.
            /// </summary>
            public void Executions_AddLogMessage(
                int? Execution_Id,
                int? LogMessage_Level,
                byte[] LogMessage_Text
            )
            {
                // LogMessage_Text uses DbType.Binary with size -1, matching the byte[] argument
                // rather than a string column.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id),
                    new GenericDbParameter("@LogMessage_Level", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Level),
                    new GenericDbParameter("@LogMessage_Text", DbType.Binary, -1, ParameterDirection.Input, LogMessage_Text)
                };
                
                this.ExecuteNonQuery("Executions_AddLogMessage", procedureParameters);
            }

            /// <summary>
            /// Async twin of Executions_AddLogMessage with the same three parameters.
            /// </summary>
            public Task Executions_AddLogMessageAsync(
                int? Execution_Id,
                int? LogMessage_Level,
                byte[] LogMessage_Text
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id),
                    new GenericDbParameter("@LogMessage_Level", DbType.Int32, 0, ParameterDirection.Input, LogMessage_Level),
                    new GenericDbParameter("@LogMessage_Text", DbType.Binary, -1, ParameterDirection.Input, LogMessage_Text)
                };
                
                return this.ExecuteNonQueryAsync("Executions_AddLogMessage", procedureParameters);
            }
            
            /// <summary>
            /// Deletes one execution by id through Executions_DeleteExecution; no row count is
            /// returned to the caller.
            /// </summary>
            public void Executions_DeleteExecution(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };
                
                this.ExecuteNonQuery("Executions_DeleteExecution", procedureParameters);
            }

            /// <summary>
            /// Async twin of Executions_DeleteExecution.
            /// </summary>
            public Task Executions_DeleteExecutionAsync(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };
                
                return this.ExecuteNonQueryAsync("Executions_DeleteExecution", procedureParameters);
            }
            
            /// <summary>
            /// Marks one execution as ended by id through Executions_EndExecution.
            /// </summary>
            public void Executions_EndExecution(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };
                
                this.ExecuteNonQuery("Executions_EndExecution", procedureParameters);
            }

            /// <summary>
            /// Async twin of Executions_EndExecution.
            /// </summary>
            public Task Executions_EndExecutionAsync(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };
                
                return this.ExecuteNonQueryAsync("Executions_EndExecution", procedureParameters);
            }
            
            /// <summary>
            /// Runs Executions_FailRunningExecutions with no parameters, a single call with no
            /// filter by execution or feed.
            /// </summary>
            public void Executions_FailRunningExecutions()
            {
                // The typed empty array is needed for the same reason as in
                // EventOccurrences_GetUsers: an element-less new[] has no inferable type.
                var procedureParameters = new GenericDbParameter[]
                {
                };
                
                this.ExecuteNonQuery("Executions_FailRunningExecutions", procedureParameters);
            }

            /// <summary>
            /// Async twin of Executions_FailRunningExecutions.
            /// </summary>
            public Task Executions_FailRunningExecutionsAsync()
            {
                var procedureParameters = new GenericDbParameter[]
                {
                };
                
                return this.ExecuteNonQueryAsync("Executions_FailRunningExecutions", procedureParameters);
            }
            
            /// <summary>
            /// Loads one execution with its log entries from a procedure that returns two result
            /// sets, filling an Outputs.Executions_GetExecution object in the order the sets
            /// arrive.
            /// </summary>
            public Outputs.Executions_GetExecution Executions_GetExecution(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };

                // The output object is created before the query so both lists can be assigned
                // while the reader stays open.
                var output = new Outputs.Executions_GetExecution();
                // The using block disposes the data result when reading ends, including when a
                // read throws, so both result sets must be consumed inside it.
                using (var dataResult = this.Execute("Executions_GetExecution", procedureParameters))
                {
                    // The first result set is read as Executions, and ToList materializes it
                    // before the reader moves on, because the next step changes which set the
                    // reader points at.
                    output.Executions = StrongDataReader.Read<Executions>(dataResult).ToList();
                    // NextResult advances the reader to the second result set; without it the
                    // log-entry read would still see the execution rows.
                    dataResult.Reader.NextResult();
                    // The second set is mapped to ExecutionLogEntries and listed; reordering these
                    // reads would map each set to the wrong row type.
                    output.ExecutionLogEntries = StrongDataReader.Read<ExecutionLogEntries>(dataResult).ToList();
                    // Moves the reader past the log-entry set before the using block disposes the
                    // data result.
                    dataResult.Reader.NextResult();
                }
                
                // Returned lists are already filled, so the output stays usable after the reader
                // is disposed; an unknown id gives lists as empty as the sets the procedure
                // returns.
                return output;
            }

            /// <summary>
            /// Async twin of Executions_GetExecution; the same two reads and NextResult steps must
            /// run in the same order.
            /// </summary>
            public async Task<Outputs.Executions_GetExecution> Executions_GetExecutionAsync(
                int? Execution_Id
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Execution_Id", DbType.Int32, 0, ParameterDirection.Input, Execution_Id)
                };

                var output = new Outputs.Executions_GetExecution();
                // The data result is awaited before the using block starts, so disposal covers the
                // reader for both awaited reads.
                using (var dataResult = await this.ExecuteAsync("Executions_GetExecution", procedureParameters).ConfigureAwait(false))
                {
                    // ReadAllAsync reads the whole first set before the await completes, which
                    // plays the role of ToList in the synchronous version.
                    output.Executions = await StrongDataReader.ReadAllAsync<Executions>(dataResult).ConfigureAwait(false);
                    // NextResultAsync must complete before the log entries are read, or they would
                    // be read from the execution set.
                    await dataResult.Reader.NextResultAsync().ConfigureAwait(false);
                    output.ExecutionLogEntries = await StrongDataReader.ReadAllAsync<ExecutionLogEntries>(dataResult).ConfigureAwait(false);
                    // Advances the reader past the second set, as in the synchronous version,
                    // before disposal.
                    await dataResult.Reader.NextResultAsync().ConfigureAwait(false);
                }
                
                return output;
            }
            
            /// <summary>
            /// Lists feed sync executions for a feed; Max_Results defaults to null and is sent as
            /// an Int32.
            /// </summary>
            public IEnumerable<Executions> Executions_GetFeedSyncExecutions(
                int? Feed_Id,
                int? Max_Results = null
            )
            {
                // Both inputs are int? and Int32, so a null Max_Results reaches the procedure as a
                // null value, not zero.
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Max_Results", DbType.Int32, 0, ParameterDirection.Input, Max_Results)
                };
                return this.EnumerateTable<Executions>("Executions_GetFeedSyncExecutions", procedureParameters);
            }

            /// <summary>
            /// Async twin of Executions_GetFeedSyncExecutions, returning the IList produced by
            /// ExecuteTableAsync.
            /// </summary>
            public Task<IList<Executions>> Executions_GetFeedSyncExecutionsAsync(
                int? Feed_Id,
                int? Max_Results = null
            )
            {
                var procedureParameters = new[]
                {
                    new GenericDbParameter("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id),
                    new GenericDbParameter("@Max_Results", DbType.Int32, 0, ParameterDirection.Input, Max_Results)
                };
                return this.ExecuteTableAsync<Executions>("Executions_GetFeedSyncExecutions", procedureParameters);
            }
            
       }
    }
}
