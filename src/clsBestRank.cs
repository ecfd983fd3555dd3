/*
 * Holds one best-rank entry keyed by a project keyword and a search engine, and inserts, updates
 * or reads it in tblBestRank through the database that DatabaseFactory.CreateDatabase() returns.
 * Callers set both key properties before any method, and both rank properties too before an insert
 * or update, since each method reads .Value and a null property throws InvalidOperationException.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BradaNex
{
    /// <summary>
    /// clsBestRank class is used to insert, update and retrieve records 
    /// from tblBestRank in the database.
    /// </summary>
    public class clsBestRank
    {
        private int? _intProjectKeywordID;
        private int? _intSearchEngineID;
        private int? _intBestRank;
        /// <summary>
        /// Written to and read from the column intUniqueBestRank.
        /// </summary>
        private int? _intUniqueRank;

        public int? intProjectKeywordID
        {
            // Both branches return the field, so the getter simply passes the stored value or null
            // through.
            get { if (_intProjectKeywordID != null) return (_intProjectKeywordID); else return null; }
            set { _intProjectKeywordID = value; }
        }

        public int? intSearchEngineID
        {
            get { if (_intSearchEngineID != null) return (_intSearchEngineID); else return null; }
            set { _intSearchEngineID = value; }
        }

        public int? intBestRank
        {
            get { if (_intBestRank != null) return (_intBestRank); else return null; }
            set { _intBestRank = value; }
        }

        public int? intUniqueRank
        {
            get { if (_intUniqueRank != null) return (_intUniqueRank); else return null; }
            set { _intUniqueRank = value; }
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery, which is 1 for this single-row insert.
        /// </summary>
        public int InsertBestRank()
        {
            Database dbase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dbase.GetSqlStringCommand("Insert into tblBestRank(intProjectKeywordID,intSearchEngineID,intBestRank,intUniqueBestRank) " +
                                                                    " values(" + intProjectKeywordID.Value + "," + intSearchEngineID.Value +
                                                                    "," + intBestRank.Value + "," + intUniqueRank.Value + ")"
                                                           );
            return dbase.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Rows are matched on the keyword and engine pair, so the result is 0 when no row has that
        /// pair yet.
        /// </summary>
        public int UpdateBestRank()
        {
            Database dBase = DatabaseFactory.CreateDatabase();
            DbCommand dCommand = dBase.GetSqlStringCommand("UPDATE tblBestRank" +
                                                           " SET intBestRank=" + intBestRank.Value + ",intUniqueBestRank=" + intUniqueRank.Value +
                                                           " WHERE intProjectKeywordID = " + intProjectKeywordID.Value + " AND intSearchEngineID = " +
                                                           intSearchEngineID.Value);
            return dBase.ExecuteNonQuery(dCommand);
        }

        public DataTable GetBestRank()
        {
            Database dBase = DatabaseFactory.CreateDatabase();
            DbCommand dCommand = dBase.GetSqlStringCommand("SELECT intBestRank,intUniqueBestRank FROM" +
                                                           " tblBestRank WHERE intProjectKeywordID=" + intProjectKeywordID.Value +
                                                           " AND intSearchEngineID=" + intSearchEngineID.Value);
            // Only the first result table is returned, and it has no rows when the pair is absent.
            return dBase.ExecuteDataSet(dCommand).Tables[0];
        }
    }
}
