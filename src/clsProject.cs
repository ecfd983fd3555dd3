/*
 * Stores and maintains project records in the tblProject table through Enterprise Library Database
 * commands, and each method creates its own Database from the default configuration. An instance
 * carries ProjectID, ProjectName, DomainName and IsActive. A null ProjectID selects the insert or
 * list-all behaviour, and a set one targets a single row. ProjectAddEdit first calls
 * CheckProjectExists so that names and domains stay unique, then updates or inserts. Active state
 * is stored as the text 'TRUE' or 'FALSE', and most reads turn it into a display label.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BradaNex
{
    public class clsProject
    {
        #region Variable Declaration and Properties

        /// <summary>
        /// A null value means the object describes a new project: ProjectAddEdit inserts,
        /// CheckProjectExists compares against every row, ProjectList returns all rows, and the
        /// delete, status check and activate methods do nothing or return their default.
        /// </summary>
        private int? _ProjectID = null;
        private string _ProjectName;
        private string _DomainName;
        private bool _IsActive;
        /// <summary>
        /// Static, so one value is shared by every caller in the process rather than held per
        /// instance; no method in this class reads it.
        /// </summary>
        public static int? _PID = null;
        public static string _ProjectURL;

        public static int? PID
        {
            get { return (clsProject._PID); }
            set { clsProject._PID = value; }
        }
        public static string ProjectURL
        {
            get { return (clsProject._ProjectURL); }
            set { clsProject._ProjectURL = value; }
        }
        public int? ProjectID
        {
            get { return (this._ProjectID); }
            set { this._ProjectID = value; }
        }

        public string ProjectName
        {
            get { return (this._ProjectName); }
            set { this._ProjectName = value; }

        }

        public string DomainName
        {
            get { return (this._DomainName); }
            set { this._DomainName = value; }
        }

        public bool IsActive
        {
            get { return (this._IsActive); }
            set { this._IsActive = value; }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Returns -1 when another project already uses the name or domain. After an insert it
        /// returns the new intProjectID, or 0 if none came back. After an update it returns the
        /// ExecuteNonQuery result.
        /// </summary>
        public int ProjectAddEdit()
        {
            if (CheckProjectExists())
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbCommand cmd;
                if (ProjectID != null)
                {
                    // IsActive.ToString().ToUpper() writes 'TRUE' or 'FALSE', the same strings the
                    // CASE expressions in the read queries test for.
                    cmd = db.GetSqlStringCommand("UPDATE tblProject SET strProjectName=@strProjectName,strDomainName=@strDomainName,isActive = '" + IsActive.ToString().ToUpper() + "' WHERE intProjectID=" + ProjectID.Value);
                    db.AddInParameter(cmd, "@strProjectName", DbType.String, ProjectName ?? string.Empty);
                    db.AddInParameter(cmd, "@strDomainName", DbType.String, DomainName ?? string.Empty);
                }
                else
                {
                    // The second statement runs in the same command, so SQLite's
                    // last_insert_rowid() yields the key of the row just inserted, read back
                    // through the intProjectID alias.
                    cmd = db.GetSqlStringCommand("INSERT INTO tblProject(strProjectName,strDomainName,isActive) VALUES (@strProjectName,@strDomainName,'" + IsActive.ToString().ToUpper() + "');select last_insert_rowid() as intProjectID;");
                    db.AddInParameter(cmd, "@strProjectName", DbType.String, ProjectName ?? string.Empty);
                    db.AddInParameter(cmd, "@strDomainName", DbType.String, DomainName ?? string.Empty);
                    DataSet ds = db.ExecuteDataSet(cmd);
                    int intProjectID = 0;
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count == 1)
                        {
                            intProjectID = Convert.ToInt32(ds.Tables[0].Rows[0]["intProjectID"]);
                        }
                        
                    }
                    return intProjectID;
                } 
                // Reached only on the update path, because the insert branch has already returned.
                return db.ExecuteNonQuery(cmd);
            }
            else
                return -1;
        }

        /// <summary>
        /// With ProjectID set, the result has at most one row. Otherwise it holds every project,
        /// ordered by upper-cased name so that sorting ignores case. isActive comes back as the
        /// label Active or InActive for the stored 'TRUE' or 'FALSE'.
        /// </summary>
        public DataTable ProjectList()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            if (ProjectID != null)                
                cmd = db.GetSqlStringCommand("SELECT  intProjectID, strProjectName,strDomainName,(case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as isActive FROM tblProject WHERE intProjectID=" + ProjectID.Value);
            else
                cmd = db.GetSqlStringCommand("SELECT intProjectID,strProjectName,strDomainName,(case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as isActive FROM tblProject order by UPPER(strProjectName)");
            return db.ExecuteDataSet(cmd).Tables[0];
        }

        /// <summary>
        /// Lists only projects stored as 'TRUE', with a labelled status. Any exception is swallowed
        /// and null is returned, so callers must check for null.
        /// </summary>
        public DataTable FetchProjectList()
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbCommand cmd = db.GetSqlStringCommand("SELECT intProjectID,strProjectName,strDomainname,(case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as isActive FROM tblProject where isActive='TRUE' order by UPPER(strProjectName)");
                return db.ExecuteDataSet(cmd).Tables[0];
            }
            catch (Exception)
            {
                return null;
            } 
        }

        /// <summary>
        /// Unlike the other lists, isActive is the raw stored text rather than a label, and
        /// inactive projects are included. Returns null on any exception.
        /// </summary>
        public DataTable FetchAllProjectList()
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbCommand cmd = db.GetSqlStringCommand("SELECT intProjectID,strProjectName,strDomainname,isActive FROM tblProject order by UPPER(strProjectName)");
                return db.ExecuteDataSet(cmd).Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns -1 without touching the database when ProjectID is null.
        /// </summary>
        public int DeleteProject()
        {
            if (ProjectID != null)
            {
                Database db = DatabaseFactory.CreateDatabase();
                StringBuilder sSql = new StringBuilder();

                sSql.Append("DELETE FROM tblProjectKeywordGroups WHERE intProjectID=" + ProjectID.Value + ";");
                // Must run before the tblProjectKeywords delete. The subquery finds the keyword
                // ids through that table, so once those rows are gone this project's best-rank
                // rows could no longer be matched.
                sSql.Append("DELETE FROM tblBestRank WHERE intProjectKeywordID IN (select intProjectKeywordID from tblProjectKeywords where intProjectID = "+ ProjectID.Value +");");
                sSql.Append("DELETE FROM tblProjectKeywords WHERE intProjectID=" + ProjectID.Value + ";");
                sSql.Append("DELETE FROM tblProjectResult WHERE intProjectId=" + ProjectID.Value + ";");
                // The project row itself is deleted last, after the dependent tables keyed by its
                // id.
                sSql.Append("DELETE FROM tblProject WHERE intProjectId=" + ProjectID.Value + ";");

                DbCommand cmd = db.GetSqlStringCommand(sSql.ToString());
                return db.ExecuteNonQuery(cmd);
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns true when the project may be saved, meaning no other row shares its name or its
        /// domain. Example: row 3 has domain a.com; saving project 5 with domain a.com counts 1, so
        /// this returns false and ProjectAddEdit gives -1.
        /// </summary>
        public bool CheckProjectExists()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            // When editing, the project's own row is excluded, so keeping its current name or
            // domain is not a conflict.
            if (ProjectID != null)
                cmd = db.GetSqlStringCommand("SELECT COUNT(intProjectID) FROM tblProject WHERE intProjectID<>" + ProjectID.Value + " and (strProjectName=@strProjectName or strDomainname = @strDomainName)");
            else
                cmd = db.GetSqlStringCommand("SELECT COUNT(intProjectID) FROM tblProject WHERE strProjectName=@strProjectName or strDomainname = @strDomainName");

            // A null name or domain is compared as an empty string, matching what ProjectAddEdit
            // stores.
            db.AddInParameter(cmd, "@strProjectName", DbType.String, ProjectName ?? string.Empty);
            db.AddInParameter(cmd, "@strDomainName", DbType.String, DomainName ?? string.Empty);

            int iCount = Convert.ToInt32(db.ExecuteScalar(cmd));
            if (iCount > 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// Returns a one-row table holding the value of SQLite's last_insert_rowid().
        /// </summary>
        public DataTable GetLastInsertedProject()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand("select last_insert_rowid()");
            return db.ExecuteDataSet(cmd).Tables[0];
        }

        /// <summary>
        /// Returns true only when ProjectID is set, exactly one row matches and its label
        /// lower-cases to active. InActive lower-cases to inactive, which does not match.
        /// </summary>
        public bool IsProjectActive()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            bool bIsProjectActive = false;
            if (ProjectID != null)
            {
                cmd = db.GetSqlStringCommand("SELECT  (case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as isActive FROM tblProject WHERE intProjectID=" + ProjectID.Value);
                DataTable dtProjectStatus = db.ExecuteDataSet(cmd).Tables[0];
                if (dtProjectStatus != null && dtProjectStatus.Rows.Count == 1)
                {
                    if(dtProjectStatus.Rows[0]["isActive"] != null && dtProjectStatus.Rows[0]["isActive"].ToString().ToLower().Equals("active"))
                    {
                        bIsProjectActive = true;
                    }
                }
            }
            return bIsProjectActive;
        }

        /// <summary>
        /// Sets the stored flag to 'TRUE' whatever its current value, and does nothing when
        /// ProjectID is null.
        /// </summary>
        public void ProjectUpdateStatusToActive()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd;
            if (ProjectID != null)
            {
                cmd = db.GetSqlStringCommand("UPDATE tblProject SET isActive = 'TRUE' WHERE intProjectID=" + ProjectID.Value);
                db.ExecuteNonQuery(cmd);
            }
        }

        #endregion

    }
}
