/*
 * Reads and writes search ranking results for a project's keywords on each search engine. The
 * caller sets the nullable filter properties (project, keyword, keyword group, engine, ranks,
 * dates) and then calls one method. That method builds SQL text from those values, runs it against
 * the default Enterprise Library database, and returns a DataTable, DataSet or row count. Most
 * queries leave out a filter whose property is null, but some read .Value and need it set.
 * AddProjectResult first calls CheckIfRecordExist to choose between updating today's row and
 * inserting a new one. Comma-separated engine id lists always go through SanitizeIdList before
 * they are put into SQL.
 */
namespace BradaNex
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Text;

    public class clsProjectResult
    {
        private string _Date1;
        private string _Date2;
        private int? _ProjectID;
        private int? _ProjectKeywordGroupID;
        private int? _ProjectKeywordID;
        private int? _ProjectResultID;
        private int? _Rank;
        private int? _SearchEngineID;
        private int? _UniqueRank;
        private string _ProjectUrl;
        private DateTime _DateParsed;
        /// <summary>
        /// Each query method replaces this with a new builder, so it only ever holds the text of
        /// the query built last.
        /// </summary>
        private StringBuilder sbQuery;

        public int AddProjectResult()
        {
            int rowsAffected;
            Database database = DatabaseFactory.CreateDatabase();
            // Looks for a row with the same project, keyword and engine parsed today; the lookup
            // returns that row's id, or 0 when none matches or a key is missing.
            this.ProjectResultID = this.CheckIfRecordExist();
            // Turns a non-positive id into null so the code below takes the insert path; for
            // example, a lookup result of 0 becomes null and a new row is inserted.
            if (this.ProjectResultID.GetValueOrDefault() <= 0 || !this.ProjectResultID.HasValue)
            {
                this.ProjectResultID = null;
            }
            // valueMissing is true if any required value is missing, and that includes a missing
            // ProjectResultID. The insert branch then checks the same values again without the id.
            // So when any required value is null, neither branch builds a command and the method
            // returns 0.
            bool valueMissing = !this.ProjectResultID.HasValue || !this.ProjectID.HasValue || !this.ProjectKeywordID.HasValue
                || !this.SearchEngineID.HasValue || !this.Rank.HasValue || !this.UniqueRank.HasValue;
            // Stays null when a required value is missing, which the check near the end turns into
            // a return value of 0.
            DbCommand sqlStringCommand = null;
            if (valueMissing)
            {
                valueMissing = !this.ProjectID.HasValue || !this.ProjectKeywordID.HasValue || !this.SearchEngineID.HasValue
                    || !this.Rank.HasValue || !this.UniqueRank.HasValue;
                if (!valueMissing)
                {
                    // The numeric ids and ranks are written straight into the SQL as integers,
                    // while the URL goes in as the @ProjectUrl parameter; a null ProjectUrl is
                    // stored as an empty string.
                    sqlStringCommand = database.GetSqlStringCommand("INSERT INTO tblProjectResult(intProjectID,intProjectKeywordID,intSearchEngineID,intRank,strProjectUrl,intUniqueRank)  VALUES ("
                        + this.ProjectID.Value + "," + this.ProjectKeywordID.Value + "," + this.SearchEngineID.Value + "," + this.Rank.Value + ",@ProjectUrl," + this.UniqueRank.Value + ")");
                    database.AddInParameter(sqlStringCommand, "@ProjectUrl", DbType.String, this.ProjectUrl ?? string.Empty);
                }
            }
            else
            {
                // Overwrites every listed column of the row found for today, keyed only by
                // intProjectResultID.
                sqlStringCommand = database.GetSqlStringCommand("UPDATE tblProjectResult SET intProjectID=" + this.ProjectID.Value + ",intProjectKeywordID=" + this.ProjectKeywordID.Value
                    + ",intSearchEngineID=" + this.SearchEngineID.Value + ",intRank=" + this.Rank.Value + ",strProjectUrl=@ProjectUrl,intUniqueRank=" + this.UniqueRank.Value
                    + " WHERE intProjectResultID=" + this.ProjectResultID.Value);
                database.AddInParameter(sqlStringCommand, "@ProjectUrl", DbType.String, this.ProjectUrl ?? string.Empty);
            }
            if (sqlStringCommand == null)
            {
                rowsAffected = 0;
            }
            else
            {
                // Returns the count reported by ExecuteNonQuery for the insert or update.
                rowsAffected = database.ExecuteNonQuery(sqlStringCommand);
            }
            return rowsAffected;
        }

        public int CheckIfRecordExist()
        {
            int projectResultID;
            // The lookup needs all three keys; if any is null, no query runs and 0 is returned.
            bool valueMissing = !this.ProjectID.HasValue || !this.ProjectKeywordID.HasValue || !this.SearchEngineID.HasValue;
            if (!valueMissing)
            {
                Database database = DatabaseFactory.CreateDatabase();
                // The date literal is today's local date in yyyy-MM-dd form, so only a row parsed
                // today matches; a row from an earlier day leads AddProjectResult to insert.
                DbCommand sqlStringCommand = database.GetSqlStringCommand("SELECT intProjectResultID FROM tblProjectResult WHERE intProjectID=" + this.ProjectID.Value
                    + " AND intProjectKeywordID=" + this.ProjectKeywordID.Value + " AND intSearchEngineID=" + this.SearchEngineID.Value
                    + " AND dtDateParsed ='" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                // ExecuteScalar gives null when no row matches and Convert.ToInt32(null) is 0; if
                // several rows match, the first row's id is used.
                projectResultID = Convert.ToInt32(database.ExecuteScalar(sqlStringCommand));
            }
            else
            {
                projectResultID = 0;
            }
            return projectResultID;
        }

        /// <summary>
        /// Returns one row per keyword, with its group name and best ranks; both are left-joined,
        /// so keywords that have no best rank still appear with null rank columns.
        /// </summary>
        public DataTable FetchBestRanks()
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT strKeyword,strLocalSearchVolume,strCompetition,tblProjectKeywords.intProjectKeywordID,tblBestRank.intBestRank as BestRank,tblBestRank.intUniqueBestRank as BestUniqueRank,tblProjectKeywordGroups.groupName as groupName FROM tblProjectKeywords LEFT JOIN tblProjectKeywordGroups ON tblProjectKeywordGroups.intProjectKeywordGroupID = tblProjectKeywords.intProjectKeywordGroupID LEFT JOIN tblBestRank ON tblBestRank.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID");
            if (this.SearchEngineID.HasValue)
            {
                // This is appended before any WHERE, so it extends the ON condition of the
                // tblBestRank join: it limits which best-rank row joins rather than dropping
                // keywords.
                this.sbQuery.Append(" AND tblBestRank.intSearchEngineID=" + this.SearchEngineID.Value);
            }
            if (this.ProjectID.HasValue)
            {
                this.sbQuery.Append(" WHERE tblProjectKeywords.intProjectId=" + this.ProjectID.Value);
            }
            if (this.ProjectKeywordGroupID.HasValue)
            {
                // Rows are sorted by UPPER(strKeyword), so the order ignores letter case.
                this.sbQuery.Append(" and tblProjectKeywords.intProjectKeywordGroupID=" + this.ProjectKeywordGroupID.Value + " order by UPPER(strKeyword)");
            }
            else
            {
                this.sbQuery.Append(" order by UPPER(strKeyword)");
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        /// <summary>
        /// Works like the method above, except the isActive='TRUE' condition always opens the WHERE
        /// clause, so the project and group filters attach with AND.
        /// </summary>
        public DataTable FetchBestRanks(bool ActiveOnly)
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT strKeyword,strLocalSearchVolume,strCompetition,tblProjectKeywords.intProjectKeywordID,tblBestRank.intBestRank as BestRank,tblBestRank.intUniqueBestRank as BestUniqueRank,tblProjectKeywordGroups.groupName as groupName FROM tblProjectKeywords LEFT JOIN tblProjectKeywordGroups ON tblProjectKeywordGroups.intProjectKeywordGroupID = tblProjectKeywords.intProjectKeywordGroupID LEFT JOIN tblBestRank ON tblBestRank.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID");
            if (this.SearchEngineID.HasValue)
            {
                // As in the overload above, this becomes part of the tblBestRank join condition
                // because it comes before WHERE.
                this.sbQuery.Append(" AND tblBestRank.intSearchEngineID=" + this.SearchEngineID.Value);
            }
            this.sbQuery.Append(" WHERE tblProjectKeywords.isActive='TRUE'");
            if (this.ProjectID.HasValue)
            {
                this.sbQuery.Append(" AND tblProjectKeywords.intProjectId=" + this.ProjectID.Value);
            }
            if (this.ProjectKeywordGroupID.HasValue)
            {
                this.sbQuery.Append(" and tblProjectKeywords.intProjectKeywordGroupID=" + this.ProjectKeywordGroupID.Value + " order by UPPER(strKeyword)");
            }
            else
            {
                this.sbQuery.Append(" order by UPPER(strKeyword)");
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        public DataTable FetchDatesbyProjectID()
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            // Returns each distinct parse date together with the engine id, so one day yields one
            // row per engine that has results on it.
            this.sbQuery.Append("SELECT DISTINCT date(tblProjectResult.dtDateParsed) as strDate,intSearchEngineID FROM tblProjectResult LEFT JOIN tblProjectKeywords ON tblProjectResult.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID");
            if (this.ProjectID.HasValue)
            {
                this.sbQuery.Append(" WHERE tblProjectResult.intProjectID=" + this.ProjectID.Value);
            }
            if (this.SearchEngineID.HasValue)
            {
                // The engine filter opens the WHERE clause itself only when no project filter did;
                // for example, ProjectID 4 and SearchEngineID 2 give "WHERE …intProjectID=4 AND
                // …intSearchEngineID=2", and SearchEngineID 2 alone gives "WHERE
                // …intSearchEngineID=2".
                string appendStr = " WHERE tblProjectResult.intSearchEngineID=" + this.SearchEngineID.Value;
                if (this.ProjectID.HasValue)
                {
                    appendStr = " AND tblProjectResult.intSearchEngineID=" + this.SearchEngineID.Value;
                }
                this.sbQuery.Append(appendStr);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        /// <summary>
        /// Sends two statements in one command, so the DataSet holds two tables: Tables[0] has the
        /// project and keyword names for keywordID, and Tables[1] has the engine name for
        /// searchEngineID.
        /// </summary>
        public DataSet GetDetailsForSendingEmail(int keywordID, int searchEngineID)
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT tblProject.strProjectName as project,tblProjectKeywords.strKeyword as keyword FROM tblProjectKeywords LEFT JOIN tblProject ON tblProjectKeywords.intProjectID = tblProject.intProjectID WHERE tblProjectKeywords.intProjectKeywordID = " + keywordID + "; SELECT strName FROM tblSearchEngine WHERE intSearchEngineID = " + searchEngineID + ";");
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand);
        }

        /// <summary>
        /// Needs SearchEngineID and ProjectID set, because .Value on a null int? throws
        /// InvalidOperationException. The engine id sits in both join conditions, so only that
        /// engine's best rank and result rows attach. DISTINCT merges identical rows produced by
        /// results on several dates, but a keyword with different stored URLs still yields one row
        /// per URL.
        /// </summary>
        public DataTable GetResultForActiveKeywords()
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT DISTINCT strKeyword,strLocalSearchVolume,strCompetition,tblProjectKeywords.intProjectKeywordID,tblBestRank.intBestRank as BestRank,tblProjectKeywordGroups.groupName as groupName,tblProjectResult.strProjectUrl FROM tblProjectKeywords LEFT JOIN tblProjectKeywordGroups ON tblProjectKeywordGroups.intProjectKeywordGroupID = tblProjectKeywords.intProjectKeywordGroupID LEFT JOIN tblBestRank ON tblBestRank.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID AND tblBestRank.intSearchEngineID=" + this.SearchEngineID.Value + " LEFT JOIN tblProjectResult ON tblProjectResult.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID AND tblProjectKeywords.strKeyword<>'' AND tblProjectResult.intSearchEngineID=" + this.SearchEngineID.Value + " WHERE tblProjectKeywords.isActive='TRUE' AND tblProjectKeywords.intProjectId=" + this.ProjectID.Value);
            if (this.ProjectKeywordGroupID.HasValue)
            {
                this.sbQuery.Append(" AND tblProjectKeywords.intProjectKeywordGroupID=" + this.ProjectKeywordGroupID.Value);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        /// <summary>
        /// Works like GetResultForActiveKeywords but without the isActive filter and without
        /// DISTINCT, so a keyword returns one row per matching result row.
        /// </summary>
        public DataTable GetResultForAllKeywords()
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT strKeyword,strLocalSearchVolume,strCompetition,tblProjectKeywords.intProjectKeywordID,tblBestRank.intBestRank as BestRank,tblProjectKeywordGroups.groupName as groupName,tblProjectResult.strProjectUrl FROM tblProjectKeywords LEFT JOIN tblProjectKeywordGroups ON tblProjectKeywordGroups.intProjectKeywordGroupID = tblProjectKeywords.intProjectKeywordGroupID LEFT JOIN tblBestRank ON tblBestRank.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID AND tblBestRank.intSearchEngineID=" + this.SearchEngineID.Value + " LEFT JOIN tblProjectResult ON tblProjectResult.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID AND tblProjectKeywords.strKeyword<>'' AND tblProjectResult.intSearchEngineID=" + this.SearchEngineID.Value + " WHERE tblProjectKeywords.intProjectId=" + this.ProjectID.Value);
            if (this.ProjectKeywordGroupID.HasValue)
            {
                this.sbQuery.Append(" AND tblProjectKeywords.intProjectKeywordGroupID=" + this.ProjectKeywordGroupID.Value);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        public DataTable ProjectSearchResultList()
        {
            // Uses the later of the two dates; for example, when Date1 is later than Date2, Date1
            // is used. Only URLs stored on exactly that day are returned.
            string laterDate = Convert.ToDateTime(this.Date2).ToString("yyyy-MM-dd");
            if (Convert.ToDateTime(this.Date1) > Convert.ToDateTime(this.Date2))
            {
                laterDate = Convert.ToDateTime(this.Date1).ToString("yyyy-MM-dd");
            }
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            this.sbQuery.Append("SELECT tblProjectResult.intProjectKeywordID as ProjectKeywordID,strProjectUrl FROM tblProjectResult LEFT JOIN tblProjectKeywords ON tblProjectResult.intProjectKeywordId = tblProjectKeywords.intProjectKeywordID WHERE tblProjectResult.intProjectID=" + this.ProjectID.Value + " AND tblProjectResult.intSearchEngineID=" + this.SearchEngineID.Value + " AND tblProjectResult.dtDateParsed ='" + laterDate + "'");
            if (this.ProjectKeywordGroupID.HasValue)
            {
                this.sbQuery.Append(" AND tblProjectKeywords.intProjectKeywordGroupID=" + this.ProjectKeywordGroupID.Value);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        public DataTable SearchEngineListByProject()
        {
            Database database = DatabaseFactory.CreateDatabase();
            // The INNER JOIN keeps only engines that have at least one result for the project, and
            // DISTINCT gives one row per engine; ProjectID must be set.
            DbCommand sqlStringCommand = database.GetSqlStringCommand("SELECT DISTINCT tblSearchEngine.* FROM tblSearchEngine INNER JOIN tblProjectResult ON tblSearchEngine.intSearchEngineID=tblProjectResult.intSearchEngineID WHERE intProjectID=" + this.ProjectID.Value);
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        public DataTable SearchProjectResult()
        {
            Database database = DatabaseFactory.CreateDatabase();
            this.sbQuery = new StringBuilder();
            // Both dates are parsed with Convert.ToDateTime under the current culture; rows must
            // fall on exactly one of the two days, not on the days between them.
            DateTime date1 = Convert.ToDateTime(this.Date1);
            DateTime date2 = Convert.ToDateTime(this.Date2);
            // Because K.strKeyword<>'' is in the WHERE clause, it drops result rows whose keyword
            // is empty. It also drops rows with no matching keyword, since the NULL from the left
            // join fails the comparison.
            this.sbQuery.Append("SELECT R.intProjectKeywordID as ProjectKeywordID,R.intRank,R.intUniqueRank,date(R.dtDateParsed) as strDateParsed FROM tblProjectResult R  LEFT JOIN tblProjectKeywords K ON R.intProjectKeywordID = K.intProjectKeywordID  WHERE K.strKeyword<>'' AND (R.dtDateParsed = '" + date1.ToString("yyyy-MM-dd") + "' OR  R.dtDateParsed = '" + date2.ToString("yyyy-MM-dd") + "') ");
            if (this.ProjectID.HasValue)
            {
                this.sbQuery.Append(" AND R.intProjectID = " + this.ProjectID.Value);
            }
            if (this.SearchEngineID.HasValue)
            {
                this.sbQuery.Append(" AND R.intSearchEngineID = " + this.SearchEngineID.Value);
            }
            if (this.ProjectKeywordGroupID.HasValue)
            {
                this.sbQuery.Append(" AND K.intProjectKeywordGroupID = " + this.ProjectKeywordGroupID.Value);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(this.sbQuery.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        /// <summary>
        /// Returns the distinct dates with results for the project on any of the listed engines,
        /// optionally for one keyword only; ProjectID must be set.
        /// </summary>
        public DataTable AdvnFetchDatesbyProjectIDKeywordIdSearchEngineIDs(string searchEngineIds)
        {
            Database database = DatabaseFactory.CreateDatabase();
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT DISTINCT date(tblProjectResult.dtDateParsed) as strDate FROM tblProjectResult LEFT JOIN tblProjectKeywords ON tblProjectResult.intProjectKeywordID = tblProjectKeywords.intProjectKeywordID WHERE tblProjectResult.intProjectID =" + this.ProjectID.Value + " AND tblProjectResult.intSearchEngineID in ( " + SanitizeIdList(searchEngineIds) + ")");
            if (this.ProjectKeywordID.HasValue)
            {
                builder.Append(" AND tblProjectResult.intProjectKeywordID =" + this.ProjectKeywordID.Value);
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(builder.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        public DataSet AdvnSearchResult(string searchEngineIDs)
        {
            // Swaps Date1 and Date2 on the instance so that Date1 is the earlier one; the swap
            // stays after the call returns.
            if (Convert.ToDateTime(this.Date1).CompareTo(Convert.ToDateTime(this.Date2)) > 0)
            {
                string laterDate = this.Date1;
                this.Date1 = this.Date2;
                this.Date2 = laterDate;
            }
            Database database = DatabaseFactory.CreateDatabase();
            StringBuilder builder = new StringBuilder();
            DateTime date1 = Convert.ToDateTime(this.Date1);
            DateTime date2 = Convert.ToDateTime(this.Date2);
            // The date range includes both ends: a result parsed on Date1 or on Date2 is included.
            builder.Append("SELECT intRank,date(dtDateParsed) as strDateParsed,tblProjectResult.intSearchEngineID,tblSearchEngine.strName FROM tblProjectResult LEFT JOIN tblSearchEngine ON tblSearchEngine.intSearchEngineID = tblProjectResult.intSearchEngineID WHERE intProjectID = " + this.ProjectID.Value + " AND (dtDateParsed >= '" + date1.ToString("yyyy-MM-dd") + "' AND  dtDateParsed <= '" + date2.ToString("yyyy-MM-dd") + "')");
            if (this.ProjectKeywordID.HasValue)
            {
                builder.Append(" AND intProjectKeywordId = " + this.ProjectKeywordID.Value);
            }
            // When the list is null or empty, no engine filter is added and results from all
            // engines are returned.
            if (!string.IsNullOrEmpty(searchEngineIDs))
            {
                builder.Append(" AND tblProjectResult.intSearchEngineID in (" + SanitizeIdList(searchEngineIDs) + ")");
            }
            DbCommand sqlStringCommand = database.GetSqlStringCommand(builder.ToString());
            return database.ExecuteDataSet(sqlStringCommand);
        }

        public DataTable GetSearchEnginesByIds(string searchEngineIds)
        {
            Database database = DatabaseFactory.CreateDatabase();
            StringBuilder builder = new StringBuilder();
            // SanitizeIdList decides which ids reach the IN list, so entries that are not integers
            // are silently skipped.
            builder.Append("SELECT intSearchEngineID,strName FROM tblSearchEngine WHERE intSearchEngineID in (" + SanitizeIdList(searchEngineIds) + ")");
            DbCommand sqlStringCommand = database.GetSqlStringCommand(builder.ToString());
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps only those that parse as integers, written
        /// back in canonical form; for example, "3, x,07" becomes "3,7". Duplicates and negative
        /// numbers are kept, and null returns an empty string.
        /// </summary>
        private static string SanitizeIdList(string ids)
        {
            if (ids == null)
            {
                return string.Empty;
            }
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    parts.Add(id.ToString());
                }
            }
            return string.Join(",", parts);
        }

        public DateTime DateParsed
        {
            get
            {
                return this._DateParsed;
            }
            set
            {
                this._DateParsed = value;
            }
        }

        /// <summary>
        /// Kept as text and converted with Convert.ToDateTime only when a query runs, so the text
        /// must parse under the current culture.
        /// </summary>
        public string Date1
        {
            get
            {
                return this._Date1;
            }
            set
            {
                this._Date1 = value;
            }
        }

        public string Date2
        {
            get
            {
                return this._Date2;
            }
            set
            {
                this._Date2 = value;
            }
        }

        /// <summary>
        /// Filters by project when set; GetResultForActiveKeywords, GetResultForAllKeywords,
        /// ProjectSearchResultList, SearchEngineListByProject and both Advn methods read .Value and
        /// need it.
        /// </summary>
        public int? ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                this._ProjectID = value;
            }
        }

        public int? ProjectKeywordGroupID
        {
            get
            {
                return this._ProjectKeywordGroupID;
            }
            set
            {
                this._ProjectKeywordGroupID = value;
            }
        }

        public int? ProjectKeywordID
        {
            get
            {
                return this._ProjectKeywordID;
            }
            set
            {
                this._ProjectKeywordID = value;
            }
        }

        /// <summary>
        /// AddProjectResult overwrites this with the result of its own lookup, so any value set
        /// beforehand is ignored.
        /// </summary>
        public int? ProjectResultID
        {
            get
            {
                return this._ProjectResultID;
            }
            set
            {
                this._ProjectResultID = value;
            }
        }

        /// <summary>
        /// AddProjectResult needs this, UniqueRank, ProjectID, ProjectKeywordID and SearchEngineID
        /// all set; if any is null it writes nothing and returns 0.
        /// </summary>
        public int? Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this._Rank = value;
            }
        }

        public string ProjectUrl
        {
            get
            {
                return this._ProjectUrl;
            }
            set
            {
                this._ProjectUrl = value;
            }
        }

        /// <summary>
        /// In FetchBestRanks it only narrows the best-rank join; in the other queries it filters
        /// result rows.
        /// </summary>
        public int? SearchEngineID
        {
            get
            {
                return this._SearchEngineID;
            }
            set
            {
                this._SearchEngineID = value;
            }
        }

        public int? UniqueRank
        {
            get
            {
                return this._UniqueRank;
            }
            set
            {
                this._UniqueRank = value;
            }
        }
    }
}
