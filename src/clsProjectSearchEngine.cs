/*
 * Manages which search engines are linked to a project through rows in tblProjectSearchEngine.
 * Callers set intProjectID and, where needed, intSearchEngineID, then add, list or delete links.
 * The add step checks CheckExists first so a pair is stored only once. The grid query lists every
 * engine and marks the ones linked to the current project.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace BradaNex
{
    public class clsProjectSearchEngine
    {
        private int? _intProjectSearchEngineId = null;
        private int? _intProjectID = null;
        private int? _intSearchEngineID = null;

        /// <summary>
        /// Each getter returns the stored value or null, so it behaves like a plain auto-property.
        /// </summary>
        public int? intProjectSearchEngineId
        {
            get
            {
                if (_intProjectSearchEngineId.HasValue)
                {
                    return _intProjectSearchEngineId.Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _intProjectSearchEngineId = value;
            }
        }
        public int? intProjectID
        {
            get
            {
                if (_intProjectID.HasValue)
                {
                    return _intProjectID.Value;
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
        public int? intSearchEngineID
        {
            get
            {
                if (_intSearchEngineID.HasValue)
                {
                    return _intSearchEngineID.Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _intSearchEngineID = value;
            }
        }

        /// <summary>
        /// Returns the new link id, or 0 when the pair already exists or no single id row comes
        /// back.
        /// </summary>
        public int ProjectSearchEngineAdd()
        {
            Database db = DatabaseFactory.CreateDatabase();
            // CheckExists also returns true when either id is missing, but the INSERT then calls
            // .Value on the missing id and throws InvalidOperationException.
            if (CheckExists() == true)
            {
                DbCommand SqlStringCommand;
                // The last_insert_rowid() value is aliased so the next lines can read it by column
                // name.
                SqlStringCommand = db.GetSqlStringCommand("INSERT INTO tblProjectSearchEngine(intProjectID,intSearchEngineID) VALUES (" + intProjectID.Value + "," + intSearchEngineID.Value + ");select last_insert_rowid() as intProjectSearchEngineId;");
                DataSet ds = db.ExecuteDataSet(SqlStringCommand);

                int intProjectSearchEngineId = 0;

                if (ds != null && ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        intProjectSearchEngineId = Convert.ToInt32(ds.Tables[0].Rows[0]["intProjectSearchEngineId"]);
                    }
                }

                return intProjectSearchEngineId;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// The LEFT JOINs keep a link row even when its engine or project row is missing; strName
        /// or strProjectName is then null. With no project id set, links for all projects are
        /// returned.
        /// </summary>
        public DataTable SearchEngineListByProjectID()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectID.HasValue)
            {
                SqlStringCommand = db.GetSqlStringCommand("SELECT ps.intProjectSearchEngineId,ps.intProjectID,p.strProjectName,ps.intSearchEngineID,s.strName FROM tblProjectSearchEngine ps LEFT JOIN tblSearchEngine s ON ps.intSearchEngineID = s.intSearchEngineID LEFT JOIN tblProject p ON ps.intProjectID = p.intProjectID WHERE ps.intProjectID=" + intProjectID.Value);
            }
            else
            {
                SqlStringCommand = db.GetSqlStringCommand("SELECT ps.intProjectSearchEngineId,ps.intProjectID,p.strProjectName,ps.intSearchEngineID,s.strName FROM tblProjectSearchEngine ps LEFT JOIN tblSearchEngine s ON ps.intSearchEngineID = s.intSearchEngineID LEFT JOIN tblProject p ON ps.intProjectID = p.intProjectID ");
            }
            return db.ExecuteDataSet(SqlStringCommand).Tables[0];
        }
        /// <summary>
        /// Returns true when adding is allowed, meaning no row matches the pair. It also returns
        /// true, without querying, when either id is unset.
        /// </summary>
        public bool CheckExists()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectID.HasValue && intSearchEngineID.HasValue)
            {
                SqlStringCommand = db.GetSqlStringCommand("SELECT COUNT(intProjectSearchEngineId) FROM tblProjectSearchEngine WHERE intProjectID=" + intProjectID.Value + " AND intSearchEngineID = " + intSearchEngineID.Value);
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
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Does nothing when intProjectID is unset, so it never clears links for all projects.
        /// </summary>
        public void DeleteAllByProjectID()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectID.HasValue)
            {
                SqlStringCommand = db.GetSqlStringCommand("delete FROM tblProjectSearchEngine WHERE intProjectID=" + intProjectID.Value);
                db.ExecuteNonQuery(SqlStringCommand);
            }
        }
        /// <summary>
        /// Returns every search engine, sorted by name ignoring case, with a string column checked
        /// of 'True' or 'False'.
        /// </summary>
        public DataTable BindSearchEngineGridInAssignPopupByProjectID()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectID.HasValue)
            {
                // The project filter sits in the ON clause, not in WHERE, so engines with no link
                // are kept. Their pse columns are null, so CASE gives 'False'.
                SqlStringCommand = db.GetSqlStringCommand("SELECT se.*,(CASE WHEN pse.intProjectID = " + intProjectID.Value + " THEN 'True' ELSE 'False' END) as checked FROM tblSearchEngine se left join tblProjectSearchEngine pse on se.intSearchEngineID = pse.intSearchEngineID AND pse.intProjectID = " + intProjectID.Value + " order by UPPER(se.strName)");
            }
            else
            {
                // With no project, every engine is returned with checked set to 'False'.
                SqlStringCommand = db.GetSqlStringCommand("SELECT se.*,'False' as checked FROM tblSearchEngine se order by UPPER(se.strName)");
            }
            return db.ExecuteDataSet(SqlStringCommand).Tables[0];
        }
        /// <summary>
        /// Removes one project-engine link; it does nothing unless both ids are set.
        /// </summary>
        public void DeleteByProjectIDAndSearchEngineID()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand SqlStringCommand;
            if (intProjectID.HasValue && intSearchEngineID.HasValue)
            {
                SqlStringCommand = db.GetSqlStringCommand("delete FROM tblProjectSearchEngine WHERE intProjectID = " + intProjectID.Value + " AND intSearchEngineID = " + intSearchEngineID.Value);
                db.ExecuteNonQuery(SqlStringCommand);
            }
        }

    }
}
