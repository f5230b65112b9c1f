// Stand-in for the framework's Privobex.Data.DatabaseContext: runs stored procedures through ADO.NET
// on the connection and commands a provider-specific subclass makes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;

namespace Privobex.Data
{
    public abstract class DatabaseContext : IDisposable
    {
        private readonly bool keepConnection;
        private DbConnection connection;
        private DbTransaction transaction;

        protected DatabaseContext() : this(false)
        {
        }
        protected DatabaseContext(bool keepConnection)
        {
            this.keepConnection = keepConnection;
        }

        public string UserName { get; set; }
        public int? Timeout { get; set; }

        /// <summary>
        /// The environment variable PRIVOBEX_CONNECTION_STRING, else the app config's appSetting of that name.
        /// </summary>
        public static string GetConnectionString()
        {
            return AH.NullIf(Environment.GetEnvironmentVariable("PRIVOBEX_CONNECTION_STRING"), string.Empty)
                ?? ConfigurationManager.AppSettings["PRIVOBEX_CONNECTION_STRING"]
                ?? throw new InvalidOperationException("No connection string: set PRIVOBEX_CONNECTION_STRING.");
        }

        protected abstract DbConnection CreateConnection();
        protected abstract Task<DbConnection> CreateConnectionAsync();
        protected abstract DbCommand CreateCommand(string storedProcName, GenericDbParameter[] parameters);

        public void BeginTransaction()
        {
            this.transaction = (this.connection ?? (this.connection = this.CreateConnection())).BeginTransaction();
        }
        public void CommitTransaction()
        {
            this.transaction.Commit();
            this.transaction.Dispose();
            this.transaction = null;
        }

        protected void ExecuteNonQuery(string storedProcName, GenericDbParameter[] parameters)
        {
            using (var cmd = this.Prepare(this.GetConnection(), storedProcName, parameters))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    CopyOutputs(cmd, parameters);
                }
                finally
                {
                    this.Release(cmd.Connection);
                }
            }
        }
        protected async Task ExecuteNonQueryAsync(string storedProcName, GenericDbParameter[] parameters)
        {
            using (var cmd = this.Prepare(await this.GetConnectionAsync().ConfigureAwait(false), storedProcName, parameters))
            {
                try
                {
                    await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
                    CopyOutputs(cmd, parameters);
                }
                finally
                {
                    this.Release(cmd.Connection);
                }
            }
        }
        protected async Task<T> ExecuteScalarAsync<T>(string storedProcName, GenericDbParameter[] parameters, int outputParameterIndex)
        {
            await this.ExecuteNonQueryAsync(storedProcName, parameters).ConfigureAwait(false);
            return (T)StrongDataReader.ConvertValue(parameters[outputParameterIndex].Value, typeof(T));
        }

        protected IEnumerable<T> EnumerateTable<T>(string storedProcName, GenericDbParameter[] parameters) where T : new()
        {
            using (var results = this.Execute(storedProcName, parameters))
            {
                foreach (var row in StrongDataReader.Read<T>(results))
                    yield return row;
            }
        }
        protected async Task<IList<T>> ExecuteTableAsync<T>(string storedProcName, GenericDbParameter[] parameters) where T : new()
        {
            using (var results = await this.ExecuteAsync(storedProcName, parameters).ConfigureAwait(false))
            {
                return await StrongDataReader.ReadAllAsync<T>(results).ConfigureAwait(false);
            }
        }

        protected StoredProcedureResults Execute(string storedProcName, GenericDbParameter[] parameters)
        {
            var cmd = this.Prepare(this.GetConnection(), storedProcName, parameters);
            try
            {
                return new StoredProcedureResults(cmd.ExecuteReader(), cmd, parameters, cmd.Connection != this.connection);
            }
            catch
            {
                cmd.Dispose();
                this.Release(cmd.Connection);
                throw;
            }
        }
        protected async Task<StoredProcedureResults> ExecuteAsync(string storedProcName, GenericDbParameter[] parameters)
        {
            var cmd = this.Prepare(await this.GetConnectionAsync().ConfigureAwait(false), storedProcName, parameters);
            try
            {
                return new StoredProcedureResults(await cmd.ExecuteReaderAsync().ConfigureAwait(false), cmd, parameters, cmd.Connection != this.connection);
            }
            catch
            {
                cmd.Dispose();
                this.Release(cmd.Connection);
                throw;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.transaction?.Dispose();
                this.connection?.Dispose();
                this.transaction = null;
                this.connection = null;
            }
        }

        internal static void CopyOutputs(DbCommand cmd, GenericDbParameter[] parameters)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Direction != ParameterDirection.Input)
                    parameters[i].Value = cmd.Parameters[i].Value;
            }
        }

        private DbCommand Prepare(DbConnection conn, string storedProcName, GenericDbParameter[] parameters)
        {
            var cmd = this.CreateCommand(storedProcName, parameters);
            cmd.Connection = conn;
            cmd.Transaction = this.transaction;
            return cmd;
        }
        private DbConnection GetConnection()
        {
            if (!this.keepConnection)
                return this.connection ?? this.CreateConnection();
            return this.connection ?? (this.connection = this.CreateConnection());
        }
        private async Task<DbConnection> GetConnectionAsync()
        {
            if (!this.keepConnection)
                return this.connection ?? await this.CreateConnectionAsync().ConfigureAwait(false);
            return this.connection ?? (this.connection = await this.CreateConnectionAsync().ConfigureAwait(false));
        }
        private void Release(DbConnection conn)
        {
            if (conn != this.connection)
                conn.Dispose();
        }
    }

    /// <summary>
    /// The open reader of a stored procedure call; disposing it closes the reader, the command and,
    /// unless the context keeps it, the connection.
    /// </summary>
    public sealed class StoredProcedureResults : IDisposable
    {
        private readonly DbCommand command;
        private readonly GenericDbParameter[] parameters;
        private readonly bool ownsConnection;

        internal StoredProcedureResults(DbDataReader reader, DbCommand command, GenericDbParameter[] parameters, bool ownsConnection)
        {
            this.Reader = reader;
            this.command = command;
            this.parameters = parameters;
            this.ownsConnection = ownsConnection;
        }

        public DbDataReader Reader { get; }

        public void Dispose()
        {
            var conn = this.command.Connection;
            this.Reader.Dispose();
            DatabaseContext.CopyOutputs(this.command, this.parameters);
            this.command.Dispose();
            if (this.ownsConnection)
                conn.Dispose();
        }
    }
}
