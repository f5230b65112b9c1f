// Stand-in for the framework's older data access (Privobex.Data.WrappedStoredProcedure<T> and
// SqlServerDataFactory): a stored procedure named after its wrapper class, run on SQL Server
// through the factory's connection, its results read as a DataSet, a DataTable or typed rows.
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Privobex.Data
{
    public class SqlServerDataFactory : SqlServerDatabaseContext
    {
        internal void RunNonQuery(string storedProcName, GenericDbParameter[] parameters) => this.ExecuteNonQuery(storedProcName, parameters);
        internal StoredProcedureResults Run(string storedProcName, GenericDbParameter[] parameters) => this.Execute(storedProcName, parameters);
    }

    public abstract class WrappedStoredProcedure<TDataFactory> where TDataFactory : SqlServerDataFactory, new()
    {
        private readonly List<GenericDbParameter> parameters = new List<GenericDbParameter>();

        public void ExecuteNonQuery()
        {
            using (var factory = new TDataFactory())
                factory.RunNonQuery(this.GetType().Name, this.parameters.ToArray());
        }
        public DataSet ExecuteDataSet(params string[] tableNames)
        {
            var dataSet = new DataSet();
            using (var factory = new TDataFactory())
            using (var results = factory.Run(this.GetType().Name, this.parameters.ToArray()))
                dataSet.Load(results.Reader, LoadOption.OverwriteChanges, tableNames);
            return dataSet;
        }
        public DataTable ExecuteDataTable()
        {
            var table = new DataTable(this.GetType().Name);
            using (var factory = new TDataFactory())
            using (var results = factory.Run(this.GetType().Name, this.parameters.ToArray()))
                table.Load(results.Reader);
            return table;
        }
        public IEnumerable<T> ExecuteDataReader<T>() where T : new()
        {
            using (var factory = new TDataFactory())
            using (var results = factory.Run(this.GetType().Name, this.parameters.ToArray()))
            {
                foreach (var row in results.Read<T>())
                    yield return row;
            }
        }

        protected void AddParam(string name, DbType dbType, int size, ParameterDirection direction, object value)
        {
            this.parameters.Add(new GenericDbParameter(name, dbType, size, direction, value));
        }
        /// <summary>
        /// Value of an output parameter after the procedure ran.
        /// </summary>
        protected T GetParamVal<T>(string name)
        {
            return (T)StrongDataReader.ConvertValue(this.parameters.First(p => p.Name == name).Value, typeof(T));
        }
    }
}
