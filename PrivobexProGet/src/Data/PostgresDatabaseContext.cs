/*
 * Supplies the base DatabaseContext with PostgreSQL connections and stored-procedure commands
 * through Npgsql. Both connection methods return connections that are already open. Commands quote
 * the procedure name, apply any set timeout, map each generic parameter, and add a session user
 * parameter when a user name is set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using Privobex.Data;
using Npgsql;

namespace Privobex.ProGet.Data
{
    public class PostgresDatabaseContext : DatabaseContext
    {
        public PostgresDatabaseContext()
        {
        }
        public PostgresDatabaseContext(bool keepConnection) :
            base(keepConnection)
        {
        }

        protected override DbConnection CreateConnection()
        {
            var conn = new NpgsqlConnection(GetConnectionString());
            conn.Open();
            return conn;
        }
        protected async override Task<DbConnection> CreateConnectionAsync()
        {
            NpgsqlConnection conn = new NpgsqlConnection(GetConnectionString());
            await conn.OpenAsync();
            return conn;
        }

        protected override DbCommand CreateCommand(string storedProcName, GenericDbParameter[] parameters)
        {
            // Double quotes keep the name's case, since PostgreSQL folds unquoted identifiers to
            // lower case; for example, GetFeeds is sent as "GetFeeds".
            var cmd = new NpgsqlCommand
            {
                CommandText = '\"' + storedProcName + '\"',
                CommandType = CommandType.StoredProcedure
            };
            // When Timeout is null, Npgsql's default command timeout stays in effect.
            if (this.Timeout != null)
            {
                cmd.CommandTimeout = this.Timeout.Value;
            }
            foreach (var p in parameters)
            {
                // Null values become DBNull.Value so that they are sent as SQL NULL.
                cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = '@' + p.Name,
                    DbType = p.DbType,
                    Size = p.Size,
                    Direction = p.Direction,
                    Value = p.Value ?? DBNull.Value
                });
            }

            if (!string.IsNullOrEmpty(this.UserName))
            {
                // This name has no '@' prefix, unlike the mapped parameters.
                cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "session_user_name",
                    DbType = DbType.String,
                    Size = 255,
                    Direction = ParameterDirection.Input,
                    Value = this.UserName
                });
            }

            return cmd;
        }
    }
}
