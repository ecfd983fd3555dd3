/*
 * Stores, lists and deletes search-engine definitions in tblSearchEngine through Enterprise
 * Library Database commands, and each method creates its own Database. An instance carries the
 * engine's id, name, URL, icon, domain, parser type and query string. A null SearchEngineID means
 * insert or list-all, and a set one targets a single row. Deleting an engine also removes its
 * tblProjectResult rows first. The static SID and SelectedIds each hold one value shared across
 * the process, independent of any instance.
 */
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BradaNex
{
    public class clsSearchEngine
    {
        #region Variable Declarations and Properties

        /// <summary>
        /// A null value selects the insert path in SearchEngineAddEdit and the full list in
        /// SearchEngineList(), and it makes DeleteSearchEngine return -1.
        /// </summary>
        private int? _SearchEngineID = null;
        private string _SearchEngineName;
        private string _URL;
        private string _Icon;
        private string _Domain;
        /// <summary>
        /// Nullable, but SearchEngineAddEdit reads ParserType.Value on both paths, so it must be
        /// set before saving or that call throws InvalidOperationException.
        /// </summary>
        private int? _ParserType = null;
        private string _Querystring;
        public static int? _SID;
        /// <summary>
        /// Static text shared process-wide; no method in this class reads it.
        /// </summary>
        public static string _SelectedIds;

        public static int? SID
        {
            get { return (clsSearchEngine._SID); }
            set { clsSearchEngine._SID = value; }
        }

        public static string SelectedIds
        {
            get { return (clsSearchEngine._SelectedIds); }
            set { clsSearchEngine._SelectedIds = value; }
        }

        public string Querystring
        {
            get { return (this._Querystring); }
            set { this._Querystring = value; }
        }

        public string Domain
        {
            get { return (this._Domain); }
            set { this._Domain = value; }
        }

        public int? ParserType
        {
            get { return (this._ParserType); }
            set { this._ParserType = value; }
        }

        public string Icon
        {
            get { return (this._Icon); }
            set { this._Icon = value; }
        }

        public int? SearchEngineID
        {
            get { return (this._SearchEngineID); }
            set { this._SearchEngineID = value; }
        }

        public string SearchEngineName
        {
            get { return (this._SearchEngineName); }
            set { this._SearchEngineName = value; }
        }

        public string URL
        {
            get { return (this._URL); }
            set { this._URL = value; }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Returns the ExecuteNonQuery result for the update or insert; unlike the project save, it
        /// does not read back the new id. Null text properties are stored as empty strings.
        /// </summary>
        public int SearchEngineAddEdit()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            
            if (SearchEngineID != null)
                cmd = db.GetSqlStringCommand("UPDATE tblSearchEngine SET strName=@strName,strURL=@strURL,strIcon=@strIcon,intParserType=" + ParserType.Value + ",strDomain=@strDomain,strQuerystring=@strQuerystring WHERE intSearchEngineID=" + SearchEngineID.Value);
            else
                cmd = db.GetSqlStringCommand("INSERT INTO tblSearchEngine(strName,strIcon,strURL,intParserType,strDomain,strQuerystring) VALUES (@strName,@strIcon,@strURL," + ParserType.Value + ",@strDomain,@strQuerystring)");

            // Parameters are added after the command is chosen. Both statements use the same five
            // names, so one set of parameters serves either path.
            db.AddInParameter(cmd, "@strName", DbType.String, SearchEngineName ?? string.Empty);
            db.AddInParameter(cmd, "@strIcon", DbType.String, Icon ?? string.Empty);
            db.AddInParameter(cmd, "@strURL", DbType.String, URL ?? string.Empty);
            db.AddInParameter(cmd, "@strDomain", DbType.String, Domain ?? string.Empty);
            db.AddInParameter(cmd, "@strQuerystring", DbType.String, Querystring ?? string.Empty);

            return db.ExecuteNonQuery(cmd);
        }

        public DataTable SearchEngineList()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            // A single-engine lookup has no chk column. The full list adds a constant text column
            // chk set to 'True' on every row.
            if (SearchEngineID != null)
                cmd = db.GetSqlStringCommand("SELECT * FROM tblSearchEngine WHERE intSearchEngineID=" + SearchEngineID.Value);
            else
                cmd = db.GetSqlStringCommand("SELECT *,'True' as chk FROM tblSearchEngine order by UPPER(strName)");

            return db.ExecuteDataSet(cmd).Tables[0];
        }

        /// <summary>
        /// strSearchEngineID is placed inside IN (...) exactly as given, so it must be a non-empty
        /// comma-separated list of integer ids; for example "1,4,7" gives IN (1,4,7).
        /// </summary>
        public DataTable SearchEngineList(string strSearchEngineID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand("SELECT *  FROM tblSearchEngine WHERE intSearchEngineID IN (" + strSearchEngineID + ")");                        
            return db.ExecuteDataSet(cmd).Tables[0];
        }

        public int DeleteSearchEngine()
        {
            if (SearchEngineID != null)
            {
                Database db = DatabaseFactory.CreateDatabase();
                StringBuilder sSql = new StringBuilder();

                // Result rows that reference the engine are removed before the engine row itself.
                sSql.Append("DELETE FROM tblProjectResult WHERE intSearchEngineID=" + SearchEngineID.Value + ";");
                sSql.Append("DELETE FROM tblSearchEngine WHERE intSearchEngineId=" + SearchEngineID.Value + ";");

                DbCommand cmd = db.GetSqlStringCommand(sSql.ToString());
                return db.ExecuteNonQuery(cmd);
            }
            else
                return -1;
        }

        #endregion

    }
}
