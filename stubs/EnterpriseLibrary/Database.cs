// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (not served by any registry here):
// each call opens its own connection through the provider's DbProviderFactory and closes it.
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A database reached through one connection string and one ADO.NET provider.
    /// </summary>
    public class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        public Database(string connectionString, string providerName)
        {
            this.connectionString = connectionString;
            this.factory = DbProviderFactories.GetFactory(providerName);
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = Open(command))
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = Open(command))
                return command.ExecuteScalar();
        }

        /// <summary>
        /// Fills one table per statement that returns rows, in order: Tables[0] is the first.
        /// </summary>
        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = Open(command))
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                DataSet dataSet = new DataSet();
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        private DbConnection Open(DbCommand command)
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
