// Stand-in for the framework's Privobex.Data.SqlServerDatabaseContext: the DatabaseContext on SQL Server (SqlClient).
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace Privobex.Data
{
    public class SqlServerDatabaseContext : DatabaseContext
    {
        public SqlServerDatabaseContext()
        {
        }
        public SqlServerDatabaseContext(bool keepConnection) : base(keepConnection)
        {
        }

        protected override DbConnection CreateConnection()
        {
            var conn = new SqlConnection(GetConnectionString());
            conn.Open();
            return conn;
        }
        protected override async Task<DbConnection> CreateConnectionAsync()
        {
            var conn = new SqlConnection(GetConnectionString());
            await conn.OpenAsync().ConfigureAwait(false);
            return conn;
        }
        protected override DbCommand CreateCommand(string storedProcName, GenericDbParameter[] parameters)
        {
            var cmd = new SqlCommand(storedProcName) { CommandType = CommandType.StoredProcedure };
            if (this.Timeout.HasValue)
                cmd.CommandTimeout = this.Timeout.Value;
            foreach (var p in parameters)
                cmd.Parameters.Add(new SqlParameter { ParameterName = p.Name, DbType = p.DbType, Size = p.Size, Direction = p.Direction, Value = p.Value ?? System.DBNull.Value });
            return cmd;
        }
    }
}
