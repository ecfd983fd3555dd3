using System;
using System.Data.Common;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BradaNex
{
    /// <summary>
    /// clsDatabaseSchema makes sure the database holds the tables and seed rows of SearchRank.sql,
    /// which ships beside the program.
    /// </summary>
    public class clsDatabaseSchema
    {
        /// <summary>
        /// Creates what is missing; the script leaves existing tables and rows as they are.
        /// </summary>
        public static void EnsureSchema()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SearchRank.sql")));
            db.ExecuteNonQuery(cmd);
        }
    }
}
