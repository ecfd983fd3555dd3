using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BradaNex
{
    /// <summary>
    /// clsPreference class is used to insert, update and retrieve records 
    /// from tblPreference in the database.
    /// </summary>
    public class clsPreference
    {
        private int? _PageSize ;
        private int? _MaxPagestoSearch;
        private int? _DelaybetweenRequest;

        public int? DelaybetweenRequest
        {
            get { if (_DelaybetweenRequest != null) return (_DelaybetweenRequest); else return null; }
            set { _DelaybetweenRequest = value; }
        }

        public int? MaxPagestoSearch
        {
            get { if (_MaxPagestoSearch != null) return (_MaxPagestoSearch); else return null; }
            set { _MaxPagestoSearch = value; }
        }

        public int? PageSize
        {
            get { if (_PageSize != null) return (_PageSize); else return null; }
            set { _PageSize = value; }
        }

        /// <summary>
        /// This method is used to insert preference records.
        /// </summary>
        /// <returns>the integer value which is no. of rows saved</returns>
        public int PreferenceAddEdit()
        {
            Database dbase = DatabaseFactory.CreateDatabase();
            DbCommand dCommand;
            // The table is kept to one row. If any row exists, the UPDATE has no WHERE clause and
            // so rewrites every row.
            if (GetPreferenceCount() > 0)
            {
                // All three properties must have values, because .Value throws on a null. The
                // values go straight into the SQL as integers.
                dCommand = dbase.GetSqlStringCommand("UPDATE tblPreference" +
                                                     " SET intPageSize=" + this.PageSize.Value +
                                                     ",intMaxpagestoSearch=" + this.MaxPagestoSearch.Value +
                                                     ",intDelaybetweenRequest=" + this.DelaybetweenRequest.Value
                                                    );
            }
            else
            {
                dCommand = dbase.GetSqlStringCommand("INSERT INTO tblPreference(intPageSize,intMaxpagestoSearch,intDelaybetweenRequest)" +
                                                     " VALUES(" + this.PageSize.Value + "," + this.MaxPagestoSearch.Value + "," +
                                                                  this.DelaybetweenRequest.Value + ")"
                                                    );
            }
            // Returns the number of rows affected; an UPDATE affects every row in the table.
            return dbase.ExecuteNonQuery(dCommand);
        }

        /// <summary>
        /// This method returns the count of preference records in the database.
        /// </summary>
        /// <returns>integer value</returns>
        private int GetPreferenceCount()
        {
            Database dbase = DatabaseFactory.CreateDatabase();
            // COUNT of the column skips rows where intPageSize is null, so those rows do not make
            // this method choose UPDATE.
            DbCommand dCommand = dbase.GetSqlStringCommand("SELECT COUNT(intPageSize) FROM tblPreference");
            return Convert.ToInt32(dbase.ExecuteScalar(dCommand));
        }

        /// <summary>
        /// This method returns the list of Preference records in the database.
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable PreferenceList()
        {
            Database dBase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dBase.GetSqlStringCommand("SELECT intPageSize,intMaxPagesToSearch,intDelaybetweenRequest FROM tblPreference");
            // When no preference is saved, the table has no rows; callers must check the row count
            // before reading row 0.
            return dBase.ExecuteDataSet(dbCommand).Tables[0];
        }
    }
}
