/*
 * Stores and reads keyword groups (named groups tied to a project) through the Enterprise Library
 * data block. Callers set intProjectID, intProjectKeywordGroupID and groupName on an instance,
 * then call a method that builds its SQL from them. Each method opens its own Database from the
 * default configuration. Saving first runs CheckKeywordGroupExists, which rejects a name already
 * used in the same project, ignoring case. PKGID is static, so its value is shared by every
 * instance and every caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BradaNex
{
    public class clsProjectKeywordGroups
    {
        /// <summary>
        /// Both branches of the getter return _PKGID, so reading it gives null when unset; none of
        /// the instance methods here read it.
        /// </summary>
        public static int? PKGID
        {
            get
            {
                if (_PKGID.HasValue)
                {
                    return _PKGID;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _PKGID = value;
            }
        }

        private int? _intProjectKeywordGroupID = null;
        /// <summary>
        /// When set, this decides which branch several methods take: update versus insert, a
        /// single-row select versus the full list, and excluding the group's own row from the
        /// duplicate check.
        /// </summary>
        public int? intProjectKeywordGroupID
        {
            get
            {
                if (_intProjectKeywordGroupID.HasValue)
                {
                    return _intProjectKeywordGroupID;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _intProjectKeywordGroupID = value;
            }
        }

        private int? _intProjectID = null;
        public int? intProjectID
        {
            get
            {
                if (_intProjectID.HasValue)
                {
                    return _intProjectID;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _intProjectID = value;
            }
        }

        private string _groupName;
        public string groupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                _groupName = value;
            }
        }
        /// <summary>
        /// Public and static, so code can write it directly without going through PKGID, and the
        /// value lasts for the life of the process.
        /// </summary>
        public static int? _PKGID = null;
        /// <summary>
        /// Returns the affected-row count from the insert or update, or -1 when another group in
        /// the same project already has this name. intProjectID must be set, because .Value throws
        /// InvalidOperationException on null.
        /// </summary>
        public int ProjectKeywordGroupAddEdit()
        {
            Database db = DatabaseFactory.CreateDatabase();
            // A true result means no clashing name was found, so the write goes ahead.
            if (CheckKeywordGroupExists() == true)
            {
                DbCommand SqlStringCommand;
                if (intProjectKeywordGroupID.HasValue)
                {
                    // The update also writes intProjectID, so an edit can move the group to the
                    // project currently set on the instance.
                    SqlStringCommand = db.GetSqlStringCommand("UPDATE tblProjectKeywordGroups SET groupName=@groupName,intProjectID = " + intProjectID.Value + " WHERE intProjectKeywordGroupID=" + intProjectKeywordGroupID.Value);
                }
                else
                {
                    SqlStringCommand = db.GetSqlStringCommand("INSERT INTO tblProjectKeywordGroups (groupName,intProjectID) VALUES (@groupName," + intProjectID.Value + ")");
                }
                // A null name would be stored as an empty string, but CheckKeywordGroupExists has
                // already called ToLower on groupName, so a null name fails before reaching this
                // line.
                db.AddInParameter(SqlStringCommand, "@groupName", DbType.String, groupName ?? string.Empty);
                return db.ExecuteNonQuery(SqlStringCommand);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Inserts without any duplicate-name check and returns the new row id.
        /// </summary>
        public int ProjectKeywordGroupInsertGetIdentity()
        {
            Database db = DatabaseFactory.CreateDatabase();


            // SQLite's last_insert_rowid() runs in the same batch, on the same connection as the
            // insert, so it returns this row's id.
            DbCommand SqlStringCommand = db.GetSqlStringCommand("INSERT INTO tblProjectKeywordGroups (groupName,intProjectID) VALUES (@groupName," + intProjectID.Value + ");select last_insert_rowid();");
            db.AddInParameter(SqlStringCommand, "@groupName", DbType.String, groupName ?? string.Empty);


            // The id is the first cell of the first row of the first result table.
            return Convert.ToInt32(db.ExecuteDataSet(SqlStringCommand).Tables[0].Rows[0][0]);
        }
        public DataTable ProjectKeywordGroupList()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectKeywordGroupID.HasValue)
            {
                // Returns every column of the one matching row, or an empty table if none matches.
                SqlStringCommand = db.GetSqlStringCommand("SELECT * FROM tblProjectKeywordGroups WHERE intProjectKeywordGroupID=" + intProjectKeywordGroupID.Value);
            }
            else
            {
                // With no group id, lists the groups of all projects, because intProjectID is
                // ignored here; the project name comes from a correlated subquery, so it is null
                // if the project row is missing. The list is sorted by name, ignoring case.
                SqlStringCommand = db.GetSqlStringCommand("SELECT intProjectKeywordGroupID,intProjectID,(select strProjectName from tblProject where intProjectID = [tblProjectKeywordGroups].[intProjectID] ) as projectName,groupName FROM [tblProjectKeywordGroups] order by UPPER(groupName)");
            }
            return db.ExecuteDataSet(SqlStringCommand).Tables[0];
        }
		
		/// <summary>
		/// Returns only the id and name of the current project's groups, sorted by name, ignoring
		/// case; intProjectID must be set.
		/// </summary>
		public DataTable FetchKeywordGroupList()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand = db.GetSqlStringCommand("SELECT  intProjectKeywordGroupID, groupName FROM tblProjectKeywordGroups where intProjectID =" + intProjectID.Value + " order by UPPER(groupName)");
            return db.ExecuteDataSet(SqlStringCommand).Tables[0];
        }
		
        /// <summary>
        /// Same columns as the unfiltered list, limited to intProjectID, with no ORDER BY.
        /// </summary>
        public DataTable ProjectKeywordGroupListByProjectID()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand = db.GetSqlStringCommand("SELECT intProjectKeywordGroupID,intProjectID,(select strProjectName from tblProject where intProjectID = [tblProjectKeywordGroups].[intProjectID] ) as projectName,groupName FROM [tblProjectKeywordGroups] where intProjectID = " + intProjectID.Value);
            return db.ExecuteDataSet(SqlStringCommand).Tables[0];
        }
        /// <summary>
        /// Returns -1 without touching the database when no group id is set.
        /// </summary>
        public int DeleteProjectKeywordGroups()
        {
            if (intProjectKeywordGroupID.HasValue)
            {
                Database db = DatabaseFactory.CreateDatabase();
                StringBuilder strQury = new StringBuilder();
                // Result and best-rank rows are deleted before the keywords, because their
                // subqueries find the group's keywords through tblProjectKeywords; once those rows
                // are gone, the subqueries would match nothing.
                strQury.Append("DELETE FROM tblProjectResult WHERE intProjectKeywordId in (select intProjectKeywordID from tblProjectKeywords where intProjectKeywordGroupID = " + intProjectKeywordGroupID.Value + ")");
                strQury.Append(";DELETE FROM tblBestRank WHERE intProjectKeywordId in (select intProjectKeywordID from tblProjectKeywords where intProjectKeywordGroupID = " + intProjectKeywordGroupID.Value + ")");
                strQury.Append(";DELETE FROM tblProjectKeywords WHERE intProjectKeywordGroupID=" + intProjectKeywordGroupID.Value);
                strQury.Append(";DELETE FROM tblProjectKeywordGroups WHERE intProjectKeywordGroupID=" + intProjectKeywordGroupID.Value + ";");
                DbCommand SqlStringCommand = db.GetSqlStringCommand(strQury.ToString());

                return db.ExecuteNonQuery(SqlStringCommand);
            }
            else
            {
                return -1;
            }
        }
        public bool CheckKeywordGroupExists()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectKeywordGroupID.HasValue)
            {
                // When editing, the group's own row is excluded, so saving an unchanged name or a
                // change of case only does not count as a clash.
                SqlStringCommand = db.GetSqlStringCommand("SELECT COUNT(intProjectKeywordGroupID) FROM tblProjectKeywordGroups WHERE intProjectID=" + intProjectID.Value + " and intProjectKeywordGroupID <> " + intProjectKeywordGroupID.Value + " and lower(groupName)=@groupName");
            }
            else
            {
                SqlStringCommand = db.GetSqlStringCommand("SELECT COUNT(intProjectKeywordGroupID) FROM tblProjectKeywordGroups WHERE intProjectID=" + intProjectID.Value + " and lower(groupName)=@groupName");
            }
            // Both sides are lowercased. For example, an existing "SEO" in project 5 and a new
            // "seo" in project 5 give a count of 1, so the method returns false.
            db.AddInParameter(SqlStringCommand, "@groupName", DbType.String, groupName.ToLower());
            int KeywordCount = Convert.ToInt32(db.ExecuteScalar(SqlStringCommand));
            if (KeywordCount > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
