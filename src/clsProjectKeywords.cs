/*
 * Reads and writes project keywords in tblProjectKeywords through the Enterprise Library data
 * block. A caller sets the instance properties (ProjectID, KeywordID, intProjectKeywordGroupID,
 * Keyword and the rest), then calls one method, which builds a SQL string from them, runs it on a
 * Database from DatabaseFactory, and returns a row count, a DataTable or nothing. The add/edit
 * methods first run a duplicate check: KeywordAddEdit refuses text already used in the project,
 * while KeywordAddEditExport lets its check fill KeywordID so that matching text is updated rather
 * than inserted. Only the keyword text is sent as a parameter; ids and flags are concatenated into
 * the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BradaNex
{
    public class clsProjectKeywords
    {
        /// <summary>
        /// Backs KeywordID, which holds the intProjectKeywordID of the row a method acts on.
        /// </summary>
        private int? _KeywordID = null;

        private int? _ProjectID = null;

        private int? _intProjectKeywordGroupID = null;

        /// <summary>
        /// Static, so one value is shared by every instance and thread in the process; no method in
        /// this class reads it.
        /// </summary>
        public static int? _KID = null;
        public static int? KID
        {
            get { if (_KID != null) return _KID; else return null; }
            set { _KID = value; }
        }

        /// <summary>
        /// Static like _KID, shared by all instances; no method in this class reads it.
        /// </summary>
        public static int? _KGID = null;
        public static int? KGID
        {
            get { if (_KGID != null) return _KGID; else return null; }
            set { _KGID = value; }
        }
        
        private string _Keyword;
        public string Keyword
        {
            get { return _Keyword; }
            set { _Keyword = value; }
        }
        private decimal? _LocationSearchVolume;
        public decimal? LocationSearchVolume
        {
            get { return _LocationSearchVolume; }
            set { _LocationSearchVolume = value; }
        }
        private decimal? _Competition;
        public decimal? Competition
        {
            get { return _Competition; }
            set { _Competition = value; }
        }
        /// <summary>
        /// Null means a new keyword when adding; CheckKeywordExistsExport can overwrite it with the
        /// id of a row whose text matches.
        /// </summary>
        public int? KeywordID
        {
            get { if (_KeywordID != null) return _KeywordID; else return null; }
            set { _KeywordID = value; }
        }

        public int? ProjectID
        {
            get { if (_ProjectID != null) return _ProjectID; else return null; }
            set { _ProjectID = value; }
        }

        public int? intProjectKeywordGroupID
        {
            get { if (_intProjectKeywordGroupID != null) return _intProjectKeywordGroupID; else return null; }
            set { _intProjectKeywordGroupID = value; }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        private bool? _filterIsActive;
        public bool? filterIsActive
        {
            get { if (_filterIsActive != null) return _filterIsActive; else return null; }
            set { _filterIsActive = value; }
        }

        private string _SortOrder;
        public string SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
        private string _SortColumn;
        public string SortColumn
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }
        /// <summary>
        /// Returns the rows affected by the insert or update, or -1 when another keyword in the
        /// same project has the same text ignoring case. ProjectID and intProjectKeywordGroupID
        /// must have values, because .Value on an empty nullable throws InvalidOperationException.
        /// Keyword must not be null, because CheckKeywordExists calls ToLower on it.
        /// </summary>
        public int KeywordAddEdit()
        {
            // A missing value becomes the SQL literal NULL rather than a quoted string, so these
            // columns receive database NULL. A value is written with a point as SQL needs it,
            // whatever the culture.
            string locSearchVol = "NULL";
            string comp = "NULL";
            if (LocationSearchVolume.HasValue)
                locSearchVol = LocationSearchVolume.Value.ToString(CultureInfo.InvariantCulture);
            if (Competition.HasValue)
                comp = Competition.Value.ToString(CultureInfo.InvariantCulture);
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            // CheckKeywordExists returns true when the text is free to use, not when a duplicate
            // exists.
            if (CheckKeywordExists() == true)
            {
                // A set KeywordID means edit: the row is found by id and its project and group may
                // change, but isActive is left as it is.
                if (KeywordID != null)
                {
                    objCmd = objDB.GetSqlStringCommand("UPDATE tblProjectKeywords SET strKeyword=@Keyword" +
                    ",strLocalSearchVolume=" + locSearchVol + ",strCompetition=" + comp + 
                    ",intProjectID=" + this.ProjectID.Value + ",intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + 
                    " WHERE intProjectKeywordID=" + this.KeywordID.Value + "");
                    objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword ?? string.Empty);
                    return objDB.ExecuteNonQuery(objCmd);
                }
                else
                {
                    // bool.ToString gives "True" or "False", so ToUpper stores 'TRUE' or 'FALSE',
                    // which are the two values the list queries map to a status.
                    objCmd = objDB.GetSqlStringCommand("INSERT INTO tblProjectKeywords(intProjectID,strKeyword,strLocalSearchVolume,strCompetition,isActive,intProjectKeywordGroupID) " +
                    "VALUES (" + this.ProjectID.Value + ",@Keyword," + locSearchVol + "," + comp + ",'" + IsActive.ToString().ToUpper() + "'," + this.intProjectKeywordGroupID.Value + ")");
                    objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword ?? string.Empty);
                    return objDB.ExecuteNonQuery(objCmd);
                }
            }
            else
                return -1;
        }

        /// <summary>
        /// Insert-or-update by text, for bulk loading. CheckKeywordExistsExport always returns true
        /// and sets KeywordID to the matching row's id, so text new to the project is inserted and
        /// existing text is updated in place. Both paths force isActive to TRUE. The insert returns
        /// its row count. The update returns -1 after running, so callers cannot tell it from the
        /// no-op branch. A KeywordID set before the call and not overwritten by a match sends
        /// control down the update path for that id.
        /// </summary>
        public int KeywordAddEditExport()
        {
            string locSearchVol = "NULL";
            string comp = "NULL";
            if (LocationSearchVolume.HasValue)
                locSearchVol = LocationSearchVolume.Value.ToString(CultureInfo.InvariantCulture);
            if (Competition.HasValue)
                comp = Competition.Value.ToString(CultureInfo.InvariantCulture);
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            if (CheckKeywordExistsExport() == true)
            {
                if (KeywordID == null)
                {
                    objCmd = objDB.GetSqlStringCommand("INSERT INTO tblProjectKeywords(intProjectID,strKeyword,strLocalSearchVolume,strCompetition,intProjectKeywordGroupID,isActive) " +
                   "VALUES (" + this.ProjectID.Value + ",@Keyword," + locSearchVol + "," + comp + "," + this.intProjectKeywordGroupID.Value + ",'TRUE')");
                    objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword ?? string.Empty);
                    return objDB.ExecuteNonQuery(objCmd);
                }
                else
                {
                    // intProjectID is not changed here; the matched row already belongs to
                    // ProjectID.
                    objCmd = objDB.GetSqlStringCommand("UPDATE tblProjectKeywords SET strKeyword=@Keyword" +
                 ",strLocalSearchVolume=" + locSearchVol + ",strCompetition=" + comp + 
                 ",intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + 
                 ",isActive ='TRUE'  WHERE intProjectKeywordID='" + this.KeywordID.Value + "'");
                    objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword ?? string.Empty);
                    objDB.ExecuteNonQuery(objCmd);
                    return -1;
                }
                
            }
            else
                return -1;
        }

        /// <summary>
        /// Status 1 writes 'TRUE', status 0 writes 'FALSE', and -1 leaves isActive alone. With no
        /// group id and status -1, no SQL is built and nothing runs. Any other status leaves
        /// activeStatus empty, so isActive is set to ''. KeywordID must have a value in every
        /// branch that runs.
        /// </summary>
        public void UpdateKeyWordStatusAndGroup(int status)
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            StringBuilder objSB = new StringBuilder();
            string activeStatus = string.Empty;
            if (status == 1) { activeStatus = "TRUE"; }
            else if (status == 0) { activeStatus = "FALSE"; }          

            // Each branch writes only the columns that were supplied, so a caller can change the
            // group, the status, or both in one call.
            if (this.intProjectKeywordGroupID != null && status != -1)
            {
                objSB.Append("UPDATE tblProjectKeywords SET intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + ",isActive='" + activeStatus.ToUpper() + "' WHERE intProjectKeywordID=" + KeywordID.Value + "");
            }
            else if (this.intProjectKeywordGroupID != null && status == -1)
            {
                objSB.Append("UPDATE tblProjectKeywords SET intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + " WHERE intProjectKeywordID=" + KeywordID.Value + "");
            }
            else if (this.intProjectKeywordGroupID == null && status != -1)
            {
                objSB.Append("UPDATE tblProjectKeywords SET isActive='" + activeStatus.ToUpper() + "' WHERE intProjectKeywordID=" + KeywordID.Value + "");                
            }
            // An empty builder means neither a group nor a status was supplied, so the database
            // call is skipped.
            if (objSB.Length > 0)
            {
                objCmd = objDB.GetSqlStringCommand(objSB.ToString());
                objDB.ExecuteNonQuery(objCmd);
            }
        }

        /// <summary>
        /// Sets isActive on many rows at once, using the same status codes as
        /// UpdateKeyWordStatusAndGroup. The two branches build the same statement, so the group id
        /// does not change what runs; only status -1 skips the update.
        /// </summary>
        public void UpdateKeyWordStatusByCommaSeperatedIds(int status, string keywordIds)
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            StringBuilder objSB = new StringBuilder();
            string activeStatus = string.Empty;
            if (status == 1) { activeStatus = "TRUE"; }
            else if (status == 0) { activeStatus = "FALSE"; }
           
            // Parsing happens before any SQL runs, so one non-numeric id throws FormatException
            // and no row is changed.
            string idList = ToIdList(keywordIds);
           
            if (this.intProjectKeywordGroupID != null && status != -1)
            {
                objSB.Append("UPDATE tblProjectKeywords SET isActive='" + activeStatus.ToUpper() + "' WHERE intProjectKeywordID in (" + idList + ")");                
            }            
            else if (this.intProjectKeywordGroupID == null && status != -1)
            {
                objSB.Append("UPDATE tblProjectKeywords SET isActive='" + activeStatus.ToUpper() + "' WHERE intProjectKeywordID in (" + idList + ")");               
            }
            if (objSB.Length > 0)
            {
                objCmd = objDB.GetSqlStringCommand(objSB.ToString());
                objDB.ExecuteNonQuery(objCmd);
            }
        }

        /// <summary>
        /// Lists keywords with their group name and a status text. ProjectID and KeywordID are
        /// optional filters, and the first one present opens the WHERE clause while the second
        /// joins with AND. The correlated subquery yields NULL for groupName when no group row
        /// matches. strStatus maps 'TRUE' to Active, 'FALSE' to InActive and any other stored value
        /// to the else text. Sorting on UPPER(strKeyword) makes the order case-insensitive.
        /// </summary>
        public DataTable ProjectKeywordList()
        {
            Database objDB = DatabaseFactory.CreateDatabase();

            StringBuilder objSB = new StringBuilder();

            objSB.Append("SELECT intProjectID,[intProjectKeywordID],intProjectKeywordGroupID,(select groupName from tblProjectKeywordGroups where intProjectKeywordGroupID = [tblProjectKeywords].[intProjectKeywordGroupID] ) as groupName,strKeyword,strLocalSearchVolume,strCompetition,(case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as strStatus FROM [tblProjectKeywords]");

            if (this.ProjectID.HasValue)
            {
                objSB.Append(" WHERE intProjectID=" + this.ProjectID.Value + "");
            }
            if (this.KeywordID.HasValue)
            {
                if (this.ProjectID.HasValue)
                {
                    objSB.Append(" AND intProjectKeywordID=" + this.KeywordID.Value + "");
                }
                else
                {
                    objSB.Append(" WHERE intProjectKeywordID=" + this.KeywordID.Value + "");
                }
            }
            objSB.Append(" order by UPPER(strKeyword)");
            DbCommand objCmd = objDB.GetSqlStringCommand(objSB.ToString());
            // ExecuteDataSet returns one table per result set, and this query produces exactly
            // one.
            return (objDB.ExecuteDataSet(objCmd).Tables[0]);
        }
        /// <summary>
        /// With no group id there is no WHERE clause, so keywords from every project are returned.
        /// Unlike ProjectKeywordList, intProjectID is not selected.
        /// </summary>
        public DataTable ProjectKeywordListByGroup()
        {
            Database objDB = DatabaseFactory.CreateDatabase();

            StringBuilder objSB = new StringBuilder();

            objSB.Append("SELECT [intProjectKeywordID],intProjectKeywordGroupID,(select groupName from tblProjectKeywordGroups where intProjectKeywordGroupID = [tblProjectKeywords].[intProjectKeywordGroupID] ) as groupName,strKeyword,strLocalSearchVolume,strCompetition,(case isActive when 'TRUE' then 'Active' when 'FALSE' then 'InActive' else 'InActvie' end) as strStatus FROM [tblProjectKeywords]");

            if (this.intProjectKeywordGroupID.HasValue)
            {
                objSB.Append(" WHERE intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + "");
            }           
            objSB.Append(" order by UPPER(strKeyword)");
            DbCommand objCmd = objDB.GetSqlStringCommand(objSB.ToString());
            return (objDB.ExecuteDataSet(objCmd).Tables[0]);
        }


        
        /// <summary>
        /// Returns every keyword of ProjectID whatever its isActive value, with no ORDER BY, so the
        /// row order is up to the database.
        /// </summary>
        public DataTable FetchKeywordsByProject()
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd = objDB.GetSqlStringCommand("SELECT  intProjectKeywordID, strKeyword FROM tblProjectKeywords WHERE intProjectID=" + this.ProjectID.Value + "");
            return (objDB.ExecuteDataSet(objCmd).Tables[0]);
        }

        /// <summary>
        /// The parameter hides the IsActive property, so the filter uses the argument, not the
        /// instance state.
        /// </summary>
        public DataTable FetchKeywordsByProject(bool IsActive)
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd = objDB.GetSqlStringCommand("SELECT  intProjectKeywordID, strKeyword FROM tblProjectKeywords WHERE isActive='" + IsActive.ToString().ToUpper() + "' and intProjectID=" + this.ProjectID.Value + " order by upper(strKeyword)");
            return (objDB.ExecuteDataSet(objCmd).Tables[0]);
        }

        /// <summary>
        /// Needs intProjectKeywordGroupID set; ProjectID is not part of the filter, and no ORDER BY
        /// is applied.
        /// </summary>
        public DataTable FetchKeywordsByGroupID(bool IsActive)
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd = objDB.GetSqlStringCommand("SELECT  intProjectKeywordID, strKeyword,intProjectKeywordGroupID FROM tblProjectKeywords WHERE isActive='" + IsActive.ToString().ToUpper() + "' and intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + "");
            return (objDB.ExecuteDataSet(objCmd).Tables[0]);
        }



        /// <summary>
        /// One batch deletes the keyword's rows in tblProjectResult and tblBestRank before the
        /// keyword row itself, so no result or best-rank row is left pointing at a removed keyword.
        /// The returned number is what ExecuteNonQuery reports for the whole batch.
        /// </summary>
        public int DeleteProjectKeyword()
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            StringBuilder objSB = new StringBuilder();
            objSB.Append("DELETE FROM tblProjectResult WHERE intProjectKeywordId=" + this.KeywordID.Value + ";DELETE FROM tblBestRank WHERE intProjectKeywordID=" + this.KeywordID.Value + ";DELETE FROM tblProjectKeywords WHERE intProjectKeywordID=" + this.KeywordID.Value + ";");
            DbCommand objCmd = objDB.GetSqlStringCommand(objSB.ToString());
            return (objDB.ExecuteNonQuery(objCmd));
        }

        public int DeleteProjectKeywordByCommaSeperatedIDs(string keywordIds)
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            StringBuilder objSB = new StringBuilder();
            // The same cleaned list is used in all three statements, so each table is filtered by
            // the same ids.
            string idList = ToIdList(keywordIds);
            objSB.Append("DELETE FROM tblProjectResult WHERE intProjectKeywordId in (" + idList + ");DELETE FROM tblBestRank WHERE intProjectKeywordID in (" + idList + ");DELETE FROM tblProjectKeywords WHERE intProjectKeywordID in (" + idList + ");");
            DbCommand objCmd = objDB.GetSqlStringCommand(objSB.ToString());
            return (objDB.ExecuteNonQuery(objCmd));
        }

        /// <summary>
        /// Splits on commas, drops blank pieces, and parses each piece as an invariant-culture int,
        /// then writes it back out. For example, " 5, 08,,12 " becomes "5,8,12". Only digits and a
        /// sign can reach the SQL, and any other text throws FormatException. An empty input gives
        /// an empty string, and a null input throws.
        /// </summary>
        private static string ToIdList(string keywordIds)
        {
            return string.Join(",", keywordIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(id => id.Trim().Length > 0)
                .Select(id => int.Parse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray());
        }

        /// <summary>
        /// Counts the project's rows whose lower-cased text equals Keyword lower-cased. When
        /// editing, the row being edited is excluded so it does not count as its own duplicate. For
        /// example, editing id 9 to "Shoes" while id 4 holds "shoes" gives a count of 1, so the
        /// method returns false and KeywordAddEdit returns -1.
        /// </summary>
        public bool CheckKeywordExists()
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            if (KeywordID != null)
            {
                objCmd = objDB.GetSqlStringCommand("SELECT COUNT(intProjectKeywordID) FROM tblProjectKeywords WHERE intProjectID="
                     + this.ProjectID.Value + " and intProjectKeywordID <> " + this.KeywordID.Value + " and lower(strKeyword)=@Keyword");
            }
            else
            {
                objCmd = objDB.GetSqlStringCommand("SELECT COUNT(intProjectKeywordID) FROM tblProjectKeywords WHERE intProjectID="
                   + this.ProjectID.Value + " and lower(strKeyword)=@Keyword");
            }
            objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword.ToLower());
            int cnt = Convert.ToInt32(objDB.ExecuteScalar(objCmd));
            if (cnt > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Always returns true; its real effect is on KeywordID. If a row in the project matches
        /// the text ignoring case, KeywordID becomes that row's id. There is no ORDER BY, so with
        /// several matches the database's first row wins. With no match, KeywordID keeps whatever
        /// the caller set.
        /// </summary>
        public bool CheckKeywordExistsExport()
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            objCmd = objDB.GetSqlStringCommand("SELECT intProjectKeywordID FROM tblProjectKeywords WHERE intProjectID="
                + this.ProjectID.Value + "  and lower(strKeyword)=@Keyword");
            objDB.AddInParameter(objCmd, "@Keyword", DbType.String, this.Keyword.ToLower());
            DataSet _dsKW = objDB.ExecuteDataSet(objCmd);
            int cnt = _dsKW.Tables[0].Rows.Count;
            if (cnt > 0)
            {
                this.KeywordID = Convert.ToInt32(_dsKW.Tables[0].Rows[0]["intProjectKeywordID"]);
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Changes only the group column of one row; both intProjectKeywordGroupID and KeywordID
        /// must have values.
        /// </summary>
        public void UpdateKeyWordGroup()
        {
            Database objDB = DatabaseFactory.CreateDatabase();
            DbCommand objCmd;
            objCmd = objDB.GetSqlStringCommand("UPDATE tblProjectKeywords SET intProjectKeywordGroupID=" + this.intProjectKeywordGroupID.Value + " WHERE intProjectKeywordID=" + this.KeywordID.Value + "");
            objDB.ExecuteNonQuery(objCmd);
        }
    }
}
