/*
 * Connects the Privobex data layer to PostgreSQL by opening Npgsql connections and building
 * stored-procedure commands. Every command is a WrappedPgCommand that carries the caller's
 * parameters under "@@" names, followed by a session_user_name argument. When the command is read,
 * it starts a transaction if the caller gave none and runs the procedure. If the only result
 * column is a refcursor, it reads the cursor names, then returns a reader from a second
 * FETCH/CLOSE command on the same connection and transaction. Any transaction the wrapper began is
 * committed only when the wrapper is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privobex.Data;
using Npgsql;
using Npgsql.Schema;
using StringComparison = System.StringComparison;

namespace Privobex.Postgres
{
    public class PostgresDatabaseContext : DatabaseContext
    {
        /// <summary>
        /// Runs once, before the type is first used, and the switch applies to the whole
        /// AppContext, not just to this class.
        /// </summary>
        static PostgresDatabaseContext()
        {
            // Npgsql 6 sends DbType.DateTime as timestamptz and accepts only UTC values; callers pass times of any kind for timestamp arguments.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public PostgresDatabaseContext()
        {
        }

        public PostgresDatabaseContext(bool keepConnection) : base(keepConnection)
        {
        }

        protected override DbConnection CreateConnection()
        {
            // The base class is handed a connection that is already open, so commands built later
            // can begin transactions on it directly.
            DbConnection connection = new NpgsqlConnection(GetConnectionString());
            connection.Open();
            return connection;
        }

        protected override async Task<DbConnection> CreateConnectionAsync()
        {
            var connection = new NpgsqlConnection(GetConnectionString());
            await connection.OpenAsync().ConfigureAwait(false);
            return connection;
        }

        protected override DbCommand CreateCommand(string storedProcName, GenericDbParameter[] parameters)
        {
            // Quoting makes PostgreSQL match the procedure name exactly, so GetUsers stays
            // GetUsers instead of being folded to getusers.
            var result = new WrappedPgCommand
            {
                CommandText = "\"" + storedProcName + "\"",
                CommandType = CommandType.StoredProcedure
            };

            // Without a Timeout value the Npgsql default command timeout is left in place.
            if (this.Timeout.HasValue)
            {
                result.CommandTimeout = this.Timeout.Value;
            }

            // TrimStart removes every leading '@', so "UserId", "@UserId" and "@@UserId" all end
            // up as "@@UserId". A null Value is sent as DBNull, which becomes SQL NULL. Parameters
            // keep the caller's order.
            foreach (var p in parameters)
            {
                result.Parameters.Add(
                    new NpgsqlParameter
                    {
                        ParameterName = ("@@" + p.Name.TrimStart('@')),
                        DbType = p.DbType,
                        Size = p.Size,
                        Direction = p.Direction,
                        Value = (p.Value ?? DBNull.Value)
                    }
                );
            }

            // Added after all caller parameters on every command. When the UserName expression
            // yields null, the argument is sent as SQL NULL.
            result.Parameters.Add(
                new NpgsqlParameter
                {
                    ParameterName = "session_user_name",
                    DbType = DbType.String,
                    Size = 255,
                    Direction = ParameterDirection.Input,
                    Value = AH.NullIf(this.UserName, string.Empty) ?? (object)DBNull.Value
                }
            );

            return result;
        }
    }

    /// <summary>
    /// Allows for implicit transactions to be used to return a refcursor where the transaction
    /// would not have committed otherwise.
    /// </summary>
    internal sealed class WrappedPgCommand : DbCommand
    {
        /// <summary>
        /// The real command that every property and Execute method delegates to.
        /// </summary>
        private NpgsqlCommand command;
        /// <summary>
        /// Set only by EnsureTransaction when the caller supplied no transaction; Dispose commits
        /// it.
        /// </summary>
        private NpgsqlTransaction implicitTransaction;
        /// <summary>
        /// Holds the FETCH/CLOSE command built for a refcursor result, so it is disposed together
        /// with the wrapper.
        /// </summary>
        private NpgsqlCommand secondaryCommand;

        public WrappedPgCommand(string text, NpgsqlConnection connection, NpgsqlTransaction transaction)
            : this(new NpgsqlCommand(text, connection, transaction))
        {
        }
        public WrappedPgCommand(string text, NpgsqlConnection connection)
            : this(new NpgsqlCommand(text, connection))
        {
        }
        /// <summary>
        /// Every other constructor ends here with a fresh or given NpgsqlCommand.
        /// </summary>
        public WrappedPgCommand(NpgsqlCommand command)
        {
            this.command = command;
        }

        public WrappedPgCommand() : this(new NpgsqlCommand())
        {
        }

        public override string CommandText
        {
            get { return this.command.CommandText; }
            set { this.command.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return this.command.CommandTimeout; }
            set { this.command.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return this.command.CommandType; }
            set { this.command.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return this.command.DesignTimeVisible; }
            set { this.command.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return this.command.UpdatedRowSource; }
            set { this.command.UpdatedRowSource = value; }
        }

        /// <summary>
        /// Through a WrappedPgCommand reference this gives the typed Npgsql collection; through
        /// DbCommand, DbParameterCollection returns the same object.
        /// </summary>
        public NpgsqlParameterCollection Parameters => this.command.Parameters;

        protected override DbConnection DbConnection
        {
            get { return this.command.Connection; }
            // Setting any connection that is not an NpgsqlConnection fails the cast with
            // InvalidCastException.
            set { this.command.Connection = (NpgsqlConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => this.command.Parameters;

        protected override DbTransaction DbTransaction
        {
            get { return this.command.Transaction; }
            set { this.command.Transaction = (NpgsqlTransaction)value; }
        }

        public override void Cancel()
        {
            this.command.Cancel();
        }

        /// <summary>
        /// Non-query and scalar calls skip EnsureTransaction and run under whatever transaction the
        /// caller set, or none.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            return this.command.ExecuteNonQuery();
        }

        public override Task<int> ExecuteNonQueryAsync(CancellationToken cancellationToken)
        {
            return this.command.ExecuteNonQueryAsync(cancellationToken);
        }

        public override object ExecuteScalar()
        {
            return this.command.ExecuteScalar();
        }

        public override Task<object> ExecuteScalarAsync(CancellationToken cancellationToken)
        {
            return this.command.ExecuteScalarAsync(cancellationToken);
        }

        public override void Prepare()
        {
            this.command.Prepare();
        }

        /// <summary>
        /// The implicit transaction is committed before the command is disposed, so work done by a
        /// reader call is kept only once the wrapper is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.implicitTransaction?.Commit();
                this.implicitTransaction?.Dispose();
                this.command?.Dispose();
                this.secondaryCommand?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override DbParameter CreateDbParameter()
        {
            return new NpgsqlParameter();
        }

        /// <summary>
        /// On any failure, the catch disposes the first reader before rethrowing so it does not
        /// stay open on the connection. When cursors are found, that reader is disposed before the
        /// second command runs, because one connection can't serve two open readers.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            NpgsqlDataReader reader = null;
            try
            {
                // A refcursor returned by a procedure lives only until its transaction ends. Under
                // autocommit it would already be gone before FETCH could read it.
                this.EnsureTransaction();

                reader = this.command.ExecuteReader(behavior);
                var cursors = GetCursorsIfDataSet(reader);
                if (cursors != null)
                {
                    reader.Dispose();
                    reader = null;
                    this.secondaryCommand = this.CreateSecondaryCommand(cursors);
                    return this.secondaryCommand.ExecuteReader(behavior);
                }
                else
                {
                    return reader;
                }
            }
            catch
            {
                reader?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Same flow as the synchronous overload; the cancellation token governs the reading of
        /// cursor names.
        /// </summary>
        protected override async Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken)
        {
            NpgsqlDataReader reader = null;
            try
            {
                this.EnsureTransaction();

                reader = await this.command.ExecuteReaderAsync(behavior).ConfigureAwait(false);
                var cursors = await GetCursorsIfDataSetAsync(reader, cancellationToken).ConfigureAwait(false);
                if (cursors != null)
                {
                    reader.Dispose();
                    reader = null;
                    this.secondaryCommand = this.CreateSecondaryCommand(cursors);
                    return await this.secondaryCommand.ExecuteReaderAsync(behavior).ConfigureAwait(false);
                }
                else
                {
                    return reader;
                }
            }
            catch
            {
                reader?.Dispose();
                throw;
            }
        }

        private NpgsqlCommand CreateSecondaryCommand(List<string> cursors)
        {
            // For cursors "a" and "b" the text is FETCH ALL "a"; CLOSE "a"; FETCH ALL "b"; CLOSE
            // "b";. The reader yields each cursor's rows as separate results in that order. It
            // uses the same connection, transaction and timeout.
            return new NpgsqlCommand(string.Join(" ", cursors.Select(c => string.Format("FETCH ALL \"{0}\"; CLOSE \"{1}\";", c, c))), this.command.Connection, this.command.Transaction) { CommandTimeout = this.CommandTimeout };
        }

        private static List<string> GetCursorsIfDataSet(NpgsqlDataReader reader)
        {
            // A result counts as cursors only if it has exactly one column whose type name is
            // refcursor, ignoring case. For any other shape, null is returned and the reader is
            // left unread before its first row.
            var schema = reader.GetColumnSchema();
            if (schema != null && schema.Count == 1 && string.Equals(schema[0].DataTypeName, "refcursor", StringComparison.OrdinalIgnoreCase))
            {
                var cursors = new List<string>();
                // Each row holds one cursor name, and the loop consumes the whole reader.
                while (reader.Read())
                {
                    cursors.Add(reader.GetString(0));
                }
                return cursors;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Async twin of GetCursorsIfDataSet with the same detection rule; rows are read with
        /// ReadAsync, which observes the token.
        /// </summary>
        private static async Task<List<string>> GetCursorsIfDataSetAsync(NpgsqlDataReader reader, CancellationToken cancellationToken)
        {
            var schema = reader.GetColumnSchema();
            if (schema != null && schema.Count == 1 && string.Equals(schema[0].DataTypeName, "refcursor", StringComparison.OrdinalIgnoreCase))
            {
                var cursors = new List<string>();
                while (await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                {
                    cursors.Add(reader.GetString(0));
                }
                return cursors;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Once the implicit transaction is assigned, a repeat execution sees it and does not open
        /// another. The connection must already be open for BeginTransaction to succeed.
        /// </summary>
        private void EnsureTransaction()
        {
            if (this.command.Transaction == null)
            {
                this.implicitTransaction = this.command.Connection.BeginTransaction();
                this.command.Transaction = this.implicitTransaction;
            }
        }
    }
}
