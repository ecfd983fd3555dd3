/*
 * Runs the search-rank screen. Starting a fetch fills the result grid with one row for each
 * keyword and selected search engine, then a background thread scans those rows one at a time. For
 * each row it writes the rank into the grid and saves it together with a best-rank record. The
 * worker picks its next row by matching CurrentIndex against each row's 1-based "index" cell. Grid
 * access and button changes made from the worker go through AccessGrid and
 * SetControlPropertyValue, which switch to the UI thread. The Pause, Resume and Stop buttons
 * suspend, resume and abort that thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using SEParser;
using System.Diagnostics;
using System.Net.Mail;
using System.Net;
using System.Security.Principal;
using System.Reflection;

namespace BradaNex
{
    public partial class frmHome : GradientForms.BaseFormGradient
    {
        /// <summary>
        /// Raised by the worker after each rank is written. The argument is always the grid's total
        /// row count, not the number of rows done so far.
        /// </summary>
        public event Progress ShowProgress;
        public delegate void Progress(int Maxvalue);

        /// <summary>
        /// Receives the strings "Running", "Paused", "Stopped" and "Complete" as the scan changes
        /// state.
        /// </summary>
        public event Status ShowStatus;
        public delegate void Status(string strStatus);

        /// <summary>
        /// Stays null until FetchPreferences finds a preference row. The worker reads it with
        /// .Value, which throws while it is null, so preferences must have loaded before a fetch
        /// starts.
        /// </summary>
        public int? PageSize
        {
            get
            {
                if (_PageSize.HasValue)
                    return _PageSize.Value;
                else
                    return null;
            }
            set
            {
                _PageSize = value;
            }
        }

        /// <summary>
        /// Delay in seconds between two rank requests, and also passed to the parser. The worker
        /// multiplies it by 1000 before sleeping, so 5 gives a 5000 ms pause.
        /// </summary>
        public int? DelayBetweenRequests
        {
            get
            {
                if (_DelayBetweenRequests.HasValue)
                    return _DelayBetweenRequests.Value;
                else
                    return null;
            }
            set
            {
                _DelayBetweenRequests = value;
            }
        }

        /// <summary>
        /// Upper limit of result pages handed to each parser. Like PageSize, it is null until
        /// FetchPreferences has read a row.
        /// </summary>
        public int? MaxPagesToParse
        {
            get
            {
                if (_MaxPagesToParse.HasValue)
                    return _MaxPagesToParse.Value;
                else
                    return null;
            }
            set
            {
                _MaxPagesToParse = value;
            }
        }

        private bool isShowAskToAddProjectForm
        {
            get
            {
                return _isShowAskToAddProjectForm;
            }
            set
            {
                _isShowAskToAddProjectForm = value;
            }
        }

        /// <summary>
        /// These two fields are static, so every frmHome instance shares them. FetchRanks sets them
        /// before the worker starts, and the worker and InsertProjectSearchResult read them.
        /// </summary>
        private static string strDomainName = string.Empty;
        private static string strProjectId = string.Empty;
        /// <summary>
        /// Only the start button is left enabled. Pause, Resume and Stop become usable once a fetch
        /// is running.
        /// </summary>
        public frmHome()
        {
            InitializeComponent();
            // Setting the column's value type lets the grid treat Rank as a number. The text
            // placeholders in the cells are still ordered by dgvSearchResult_SortCompare.
            dgvSearchResult.Columns["Rank"].ValueType = typeof(int);
            // Loads the paging and delay settings here, so they are in place before the first
            // fetch can read them.
            FetchPreferences();
            btnPause.Enabled = false;
            btnResume.Enabled = false;
            btnStop.Enabled = false;
        }

        #region Variables
        /// <summary>
        /// The worker thread running GetRankRespose. It is null until the first fetch starts, and
        /// the pause, resume and stop handlers all use it.
        /// </summary>
        private Thread tRank;
        private bool _isShowAskToAddProjectForm;
        /// <summary>
        /// Has the same signature as SetControlPropertyValue, so that method can pass itself to
        /// Control.Invoke.
        /// </summary>
        private delegate void SetControlValueCallback(Control oControl, string propName, object propValue);
        private int? _PageSize = null;
        private int? _DelayBetweenRequests = null;
        private int? _MaxPagesToParse = null;
        /// <summary>
        /// 1-based number of the row the worker is scanning or will scan next. It is compared with
        /// the "index" cell, not used as a row position. Both the UI thread and the worker read and
        /// change it.
        /// </summary>
        private int CurrentIndex = 1;
        #endregion

        #region Methods
        /// <summary>
        /// Fetch ranks for the keywords
        /// </summary>
        /// <param name="dtKeyword">DataTable containing Project URL and Keywords</param>
        private void FetchRanks(DataTable dtKeyword)
        {
            //start rank scanning
            clsSearchEngine SearchEngineManager = new clsSearchEngine();
            // Filled below only when at least one engine is ticked in the parent's grid.
            DataTable dtSearchEngines = new DataTable();
            SearchEngineManager.SearchEngineID = 0;
            // SelectedIds is static on clsSearchEngine. It is reset here so ids from an earlier
            // fetch are not carried over.
            clsSearchEngine.SelectedIds = string.Empty;
            // This form must be an MDI child of frmMDIParent, because the selected engines are
            // read from that parent's grid.
            frmMDIParent frm = (frmMDIParent)MdiParent;


            for (int i = 0; i < frm.dgvSearchEngine.Rows.Count; i++)
            {
                // A row counts as ticked when its Selection cell holds "1" or, in any case,
                // "true". A null cell counts as not ticked.
                if (frm.dgvSearchEngine.Rows[i].Cells["Selection"].Value != null && (frm.dgvSearchEngine.Rows[i].Cells["Selection"].Value.ToString() == "1" || frm.dgvSearchEngine.Rows[i].Cells["Selection"].Value.ToString().ToLower() == "true"))
                    clsSearchEngine.SelectedIds += frm.dgvSearchEngine.Rows[i].Cells["SeoID"].Value.ToString() + ",";
            }
            // With no engine ticked, the buttons return to their idle state and no thread is
            // started.
            if (string.IsNullOrEmpty(clsSearchEngine.SelectedIds))
            {
                this.btnPause.Enabled = false;
                this.btnStop.Enabled = false;
                this.btnFetchResult.Enabled = false;
                this.btnFetchResult.Enabled = true;
                MessageBox.Show("Please select a Search Engine.", "Select Search Engine", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                clsSearchEngine.SelectedIds = clsSearchEngine.SelectedIds.TrimEnd(',');
                dtSearchEngines = SearchEngineManager.SearchEngineList(clsSearchEngine.SelectedIds);
                // GenProjectID must have a value here; btnFetchResult_Click has already checked
                // that it is not null.
                strProjectId = clsGeneral.GenProjectID.Value.ToString();
                strDomainName = clsProject.ProjectURL;

                lblProjectName.Text = "Searching Rank for " + strDomainName;
                
                int j = 0;

                // Adds rows keyword by keyword. For each keyword there is one row per engine. With
                // 3 keywords and 2 engines this gives 6 rows: keyword 1 with engine 1, keyword 1
                // with engine 2, then keyword 2 with engine 1, and so on.
                for (int i = 0; i < dtKeyword.Rows.Count; i++)
                {
                    for (int k = 0; k < dtSearchEngines.Rows.Count; k++)
                    {
                        // Rows are added in order to a grid that ClearRankGrid has just emptied.
                        // So j is both the new row's position and its 0-based number.
                        dgvSearchResult.Rows.Add(new DataGridViewRow());
                        dgvSearchResult.Rows[j].Cells["Keyword"].Value = dtKeyword.Rows[i]["strKeyword"].ToString();
                        dgvSearchResult.Rows[j].Cells["KeywordID"].Value = dtKeyword.Rows[i]["intProjectKeywordID"].ToString();
                        dgvSearchResult.Rows[j].Cells["SearchEngine"].Value = dtSearchEngines.Rows[k]["strName"].ToString();
                        dgvSearchResult.Rows[j].Cells["SearchEngineID"].Value = dtSearchEngines.Rows[k]["intSearchEngineID"].ToString();
                        // "Waiting..." marks a row not yet scanned. btnStop_Click changes it to
                        // "Stopped", and the sort handler treats it as 0.
                        dgvSearchResult.Rows[j].Cells["Rank"].Value = "Waiting...";
                        dgvSearchResult.Rows[j].Cells["Rank"].ValueType = typeof(int);
                        dgvSearchResult.Rows[j].Cells["Rank"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The 1-based "index" value is the key the worker matches against
                        // CurrentIndex. It stays the same when the user sorts the grid.
                        dgvSearchResult.Rows[j].Cells["index"].Value = j+1;
                        dgvSearchResult.Rows[j].Cells["index"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The URL and query string are kept in hidden columns. The worker joins
                        // them to form the request address for the row.
                        dgvSearchResult.Rows[j].Cells["SearchEngineUrl"].Value = dtSearchEngines.Rows[k]["strUrl"].ToString();
                        dgvSearchResult.Rows[j].Cells["Querystring"].Value = dtSearchEngines.Rows[k]["strQuerystring"].ToString();
                        j++;
                    }
                }

                // If no engine rows were returned, j stays 0 and the label stays hidden. The
                // worker still starts, finds no row with index 1, and reports "Complete" straight
                // away.
                if (j > 0)
                {
                lblNoRecords.Visible = true;
                lblNoRecords.Text = j.ToString() + " Records found.";
                }

                // The scan runs on its own thread so the form stays responsive. The worker reads
                // its rows back from the grid instead of from the DataTables.
                ThreadStart processRank = new ThreadStart(GetRankRespose);
                tRank = new Thread(processRank);
                tRank.Start();
            }

        }
        /// <summary>
        /// Only empties the grid. CurrentIndex and the labels are left as they are.
        /// </summary>
        public void ClearRankGrid()
        {
            dgvSearchResult.Rows.Clear();
        }
        /// <summary>
        /// Fetch the rank and update the rank in the grid and save in the database
        /// </summary>
        private void GetRankRespose()
        {
            // strProjectUrl and intUniqueRank are filled through ref by each GetRank call. They
            // are declared outside the loop, so they keep their last values between rows.
            Parser<GoogleParser> parser;
            string strProjectUrl = string.Empty;
            int intUniqueRank = 0;

            //fetch rank for Project Url only
            while (true)
            {
                // Set only when another row is left to scan. If it stays false, the outer loop
                // ends.
                bool isNextIndex = false;
                // The rows and their cells are read and written on the UI thread through AccessGrid,
                // so a sort or repaint never meets this thread inside the grid.
                foreach (DataGridViewRow row in (DataGridViewRow[])AccessGrid(() => dgvSearchResult.Rows.Cast<DataGridViewRow>().ToArray()))
                {
                    // Each pass looks for the one row whose "index" cell equals CurrentIndex. The
                    // row's position in the grid does not matter, so the scan order survives user
                    // sorting.
                    if (CurrentIndex == Convert.ToInt32(AccessGrid(() => row.Cells["index"].Value)))
                    {
                        // The request address is the row's engine URL followed directly by its
                        // query string. This line is outside the try, so missing preference values
                        // end the thread here.
                        parser = new Parser<GoogleParser>(Convert.ToString(AccessGrid(() => row.Cells["SearchEngineUrl"].Value)) + Convert.ToString(AccessGrid(() => row.Cells["Querystring"].Value)), PageSize.Value, DelayBetweenRequests.Value, MaxPagesToParse.Value);
                        try
                        {
                            // GetRank's result becomes a string so it can go in the cell. The Rank
                            // cell is read back and converted to int when the result is saved.
                            string strRank = parser.GetRank(strDomainName, Convert.ToString(AccessGrid(() => row.Cells["Keyword"].Value)), ref strProjectUrl, ref intUniqueRank).ToString();
                            AccessGrid(() => row.Cells["Rank"].Value = strRank);

                            if (this.ShowProgress != null)
                                this.ShowProgress(dgvSearchResult.Rows.Count);
                            // InsertProjectSearchResult catches and reports its own errors. A
                            // failed save therefore does not turn the grid cell into "-".
                            InsertProjectSearchResult(Convert.ToInt32(AccessGrid(() => row.Cells["KeywordID"].Value)), Convert.ToInt32(AccessGrid(() => row.Cells["SearchEngineID"].Value)), Convert.ToInt32(AccessGrid(() => row.Cells["Rank"].Value)), strProjectUrl, intUniqueRank, AccessGrid(() => row.Cells["Keyword"].Value).ToString());
                            // No sleep after the last row, so completion is reported without an
                            // extra delay.
                            if (CurrentIndex < dgvSearchResult.Rows.Count)
                                Thread.Sleep(DelayBetweenRequests.Value * 1000);

                        }
                        catch (ThreadAbortException)
                        {
                            // Stop's abort ends the thread.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // A rank that could not be fetched shows "-" and the error goes to the
                            // XML error log.
                            clsErrorXMLLog.WriteErrorInXMLFile(DateTime.Now.ToString(), this.Name, ex.Message, ex.StackTrace, ex.InnerException != null ? ex.InnerException.ToString() : string.Empty);
                            AccessGrid(() => row.Cells["Rank"].Value = "-");
                        }
                        // On the last row, CurrentIndex stays equal to the row count and
                        // isNextIndex stays false. The while loop then exits after the break.
                        if (CurrentIndex < dgvSearchResult.Rows.Count)
                        {
                            CurrentIndex++;
                            isNextIndex = true;
                        }
                        // Only one row is handled per pass. The next pass takes a fresh snapshot
                        // and searches for the new CurrentIndex.
                        break;
                    }
                }
                if (!isNextIndex)
                    break;
            }

            // This end-of-scan status and button reset run only after a natural finish. An abort
            // from Stop unwinds past them, and btnStop_Click resets the buttons itself.
            if (ShowStatus != null)
                ShowStatus("Complete");
            SetControlPropertyValue(btnPause, "enabled", false);
            SetControlPropertyValue(btnResume, "enabled", false);
            SetControlPropertyValue(btnStop, "enabled", false);
            SetControlPropertyValue(btnFetchResult, "enabled", true);
        }

        /// <summary>
        /// Sets a property by name, case-insensitively, so "enabled" matches Enabled.
        /// </summary>
        private void SetControlPropertyValue(Control oControl, string propName, object propValue)
        {
            // Called from the worker, so it re-invokes itself on the control's UI thread. Any
            // exception from Invoke, for example after the form has closed, is swallowed.
            if (oControl.InvokeRequired)
            {
                SetControlValueCallback d = new SetControlValueCallback(SetControlPropertyValue);
                try
                {
                    oControl.Invoke(d, new object[] { oControl, propName, propValue });
                }
                catch
                {

                }
            }
            else
            {
                Type t = oControl.GetType();
                PropertyInfo[] props = t.GetProperties();
                // Every public property whose upper-cased name matches is set. propValue must be
                // assignable to that property's type, or SetValue throws.
                foreach (PropertyInfo p in props)
                {
                    if (p.Name.ToUpper() == propName.ToUpper())
                    {
                        p.SetValue(oControl, propValue, null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a read or write of the result grid on the UI thread and returns its value, since
        /// the rank scan runs on a thread of its own.
        /// </summary>
        private object AccessGrid(Func<object> gridAccess)
        {
            // Invoke blocks the worker until the lambda has run on the UI thread, and returns its
            // result. For an assignment lambda, that result is the value that was assigned.
            if (dgvSearchResult.InvokeRequired)
                return dgvSearchResult.Invoke(gridAccess);
            return gridAccess();
        }

        /// <summary>
        /// To Insert ranks for each keywords in each search engine in database
        /// </summary>
        /// <param name="KeywordID">KeywordID</param>
        /// <param name="SearchEngineID">ID for the search engine</param>
        /// <param name="Rank">Keyword rank</param>
        /// <param name="ProjectUrl">URL for the ProjectUrl with which the ranks are retrieved</param>
        private void InsertProjectSearchResult(int KeywordID, int SearchEngineID, int Rank, string ProjectUrl, int UniqueRank, string keywordName)
        {
            try
            {
                clsProjectResult ProjectResultManager = new clsProjectResult();
                ProjectResultManager.ProjectResultID = 0;
                // With no project id stored, the result is saved with ProjectID 0.
                if (!string.IsNullOrEmpty(strProjectId))
                {                                                                                                           
                    ProjectResultManager.ProjectID =Convert.ToInt32(strProjectId);
                }
                else
                {
                    ProjectResultManager.ProjectID =0;
                }
                ProjectResultManager.ProjectKeywordID = KeywordID;
                ProjectResultManager.SearchEngineID = SearchEngineID;
                ProjectResultManager.Rank = Rank;
                ProjectResultManager.ProjectUrl = ProjectUrl;
                ProjectResultManager.UniqueRank = UniqueRank;
                // A result of zero or less shows a message box. Saving then continues with the
                // best-rank step.
                int result = ProjectResultManager.AddProjectResult();

                if (result <= 0)
                {
                    MessageBox.Show("There was a techinical problem while saving the Search Result.");
                }
                // A rank of 0 skips the best-rank bookkeeping entirely.
                if (Rank != 0)
                {
                    clsBestRank objBestRank = new clsBestRank();
                    objBestRank.intProjectKeywordID = KeywordID;
                    objBestRank.intSearchEngineID = SearchEngineID;
                    DataTable dt = objBestRank.GetBestRank();
                    // With an existing best-rank row, the lower of the stored and new values is
                    // kept. For example, stored 5 and new 3 saves 3, while stored 5 and new 8
                    // keeps 5. Unique ranks follow the same rule.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["intBestRank"] != null)
                        {
                            if (Convert.ToInt32(dt.Rows[0]["intBestRank"]) > Rank)
                            {
                                objBestRank.intBestRank = Rank;
                            }
                            else
                            {
                                objBestRank.intBestRank = Convert.ToInt32(dt.Rows[0]["intBestRank"]);
                            }
                        }
                        if (dt.Rows[0]["intUniqueBestRank"] != null)
                        {
                            if (Convert.ToInt32(dt.Rows[0]["intUniqueBestRank"]) > UniqueRank)
                            {
                                objBestRank.intUniqueRank = UniqueRank;
                            }
                            else
                            {
                                objBestRank.intUniqueRank = Convert.ToInt32(dt.Rows[0]["intUniqueBestRank"]);
                            }
                        }

                        objBestRank.UpdateBestRank();
                    }
                    else
                    {
                        objBestRank.intBestRank = Rank;
                        objBestRank.intUniqueRank = UniqueRank;
                        objBestRank.InsertBestRank();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the save or the best-rank steps is reported by email with the
                // keyword that failed.
                SendEmail(ex.Message,ex.StackTrace,ex.InnerException!=null?ex.InnerException.ToString():string.Empty,keywordName);
            } 
        }

        /// <summary>
        /// To Fetch Preferences selected by the user
        /// </summary>
        public void FetchPreferences()
        {
            clsPreference objPref = new clsPreference();
            DataTable dt = new DataTable();
            // Only the first row is read. With no rows, the three settings keep their earlier
            // values, which are null before the first load.
            dt = objPref.PreferenceList();
            if (dt.Rows.Count > 0)
            {
                MaxPagesToParse = Convert.ToInt32(dt.Rows[0]["intMaxPagesToSearch"]);
                PageSize = Convert.ToInt32(dt.Rows[0]["intPageSize"]);
                DelayBetweenRequests = Convert.ToInt32(dt.Rows[0]["intDelaybetweenRequest"]);
            }
        }

        /// <summary>
        /// Emails details of a failed rank save. Mail is attempted only when exactly one
        /// mail-settings row exists, and sent only when its host is not empty.
        /// </summary>
        public void SendEmail(string errorMSg, string strTrace, string strInnerException, string keywordName)
        {
            try
            {
                DataTable dtMail = clsMailSettings.GetEmailSettings();
                if (dtMail != null && dtMail.Rows.Count == 1)
                {
                    string strHost = dtMail.Rows[0]["strHost"].ToString();
                    string strPort = dtMail.Rows[0]["strPort"].ToString();
                    string strUserName = dtMail.Rows[0]["strUserName"].ToString();
                    // The stored password is decrypted here and used with the from address as the
                    // SMTP login.
                    string strPassword = clsEncryption.ToInsecureString(clsEncryption.DecryptString(dtMail.Rows[0]["strPassword"].ToString()));
                    string strFromEmail = dtMail.Rows[0]["strFromEmail"].ToString();
                    string strFromEmailName = dtMail.Rows[0]["strFromEmailName"].ToString();
                    string strToEmail = dtMail.Rows[0]["strToEmail"].ToString();

                    MailAddress fromAddress = new MailAddress(strFromEmail, strFromEmailName);
                    MailAddress toAddress = new MailAddress(strToEmail);

                    MailMessage mail = new MailMessage(fromAddress, toAddress);
                    mail.Subject = "Error in Saving Rank in Database";

                    StringBuilder strBody = new StringBuilder();
                    strBody.Append("<table border='0' width='100%' cellpadding='2' cellspacing='2'>");
                    strBody.Append("<tr><td style='height: 20px;'></td></tr>");
                    strBody.Append("<tr><td colspan='2'>An error occurred in saving Rank of project in Database.  Below are the error details:</td></tr>");
                    strBody.Append("<tr><td style='height: 20px;'>");
                    strBody.Append("<table border='0' cellpadding='2' width='100%' cellspacing='2'>");
                    strBody.Append("<tr><td><b>System User Name:</b> " + WindowsIdentity.GetCurrent().Name + "</td></tr>");
                    strBody.Append("<tr><td><b>Date and Time:</b> " + DateTime.Now + "</td></tr>");
                    // The domain comes from the label text, which FetchRanks set to "Searching
                    // Rank for " followed by the project URL.
                    strBody.Append("<tr><td><b>Domain Name:</b> " + lblProjectName.Text + "</td></tr>");
                    strBody.Append("<tr><td><b>Keyword:</b> " + keywordName + "</td></tr>");
                    // The engine is the one of the row being scanned, whose "index" cell equals
                    // CurrentIndex; with no such row the line stays empty.
                    string strSearchEngineUrl = string.Empty;
                    foreach (DataGridViewRow row in dgvSearchResult.Rows)
                        if (CurrentIndex == Convert.ToInt32(row.Cells["index"].Value))
                            strSearchEngineUrl = Convert.ToString(row.Cells["SearchEngineUrl"].Value);
                    strBody.Append("<tr><td><b>Search Engine:</b> " + strSearchEngineUrl + "</td></tr>");
                    strBody.Append("<tr><td><b>Error Message:</b> " + errorMSg + "</td></tr>");
                    strBody.Append("<tr><td><b>Stack Trace:</b> " + strTrace + "</td></tr>");
                    strBody.Append("<tr><td><b>Inner Exception:</b> " + strInnerException + "</td></tr>");
                    strBody.Append("</table></td></tr>");
                    strBody.Append("<tr><td><br />Regards,<br />SERC Team</td></tr>");
                    strBody.Append("</table>");

                    mail.Body = strBody.ToString();
                    mail.IsBodyHtml = true;
                    SmtpClient smtp = new SmtpClient();
                    smtp.UseDefaultCredentials = false;
                    smtp.Host = strHost;
                    // An empty port setting falls back to 25. A value that is not a number throws
                    // and goes to the catch below.
                    smtp.Port = string.IsNullOrEmpty(strPort) ? 25 : Convert.ToInt32(strPort);

                    NetworkCredential networkCredential = new NetworkCredential(strFromEmail, strPassword);
                    smtp.Credentials = networkCredential;
                    if (!string.IsNullOrEmpty(smtp.Host))
                    {
                        smtp.Send(mail);
                        mail.Dispose();
                    }
                }
            }
            catch(Exception)
            {
                // If mail settings cannot be read, the message cannot be built or the send fails,
                // the original error details go to the XML error log instead.
                clsErrorXMLLog.WriteErrorInXMLFile(DateTime.Now.ToString(), this.Name, errorMSg, strTrace, strInnerException);
            }
        }

        #endregion

        #region Events

        private void frmHome_Load(object sender, EventArgs e)
        {
            // The modal dialog blocks until it closes, and only then does the rest of Load run.
            frmAskToAddProject frm = new frmAskToAddProject();
            frm.ShowDialog();

            // Load also assumes an frmMDIParent owner. A null MdiParent would throw at the next
            // line.
            frmMDIParent frmParent = (frmMDIParent)this.MdiParent;
            frmParent.pbSearchRank.ImageLocation = clsAppConfig.ImagePath + "searchrank_hover.png";
            frmParent.BindProjects();
            if (frmParent.dgvSearchEngine.Rows.Count > 0)
            {
                // Ticks the first engine by default. EndEdit commits the change, so FetchRanks
                // sees the value as true.
                frmParent.dgvSearchEngine.Rows[0].Cells["Selection"].Value=true;
                frmParent.dgvSearchEngine.EndEdit();
            }
        }

        /// <summary>
        /// Sorting the columns for Rank and SR No columns as intergers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSearchResult_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Rank and index are compared as integers, so 3 sorts before 12. A plain string
            // compare would put "12" first.
            if (e.Column.Name.ToLower() == "rank" || e.Column.Name.ToLower() == "index")
            {
                string strText1 = e.CellValue1.ToString();
                string strText2 = e.CellValue2.ToString();

                // The text placeholders "-", "Waiting..." and "Stopped" all count as 0, so they
                // sort before any real rank in ascending order.
                if (strText1 == "-" || strText1.ToLower() == "waiting..." || strText1.ToLower() == "stopped")
                    strText1 = "0";

                if (strText2 == "-" || strText2.ToLower() == "waiting..." || strText2.ToLower() == "stopped")
                    strText2 = "0";

                int number1 = Convert.ToInt32(strText1);
                int number2 = Convert.ToInt32(strText2);

                if (number1 == number2)
                    e.SortResult = 0;
                else if (number2 > number1)
                    e.SortResult = -1;
                else
                    e.SortResult = 1;

                // Equal numbers, such as "-" and "Stopped", fall back to an ordinal-free string
                // compare of the two cells. That keeps the order between placeholders fixed.
                if (e.SortResult == 0)
                {
                    e.SortResult = System.String.Compare(
                        dgvSearchResult.Rows[e.RowIndex1].Cells[e.Column.Name].Value.ToString(),
                        dgvSearchResult.Rows[e.RowIndex2].Cells[e.Column.Name].Value.ToString());
                }
            }
            else
            {
                e.SortResult = System.String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                if (e.SortResult == 0)
                {
                    e.SortResult = System.String.Compare(
                        dgvSearchResult.Rows[e.RowIndex1].Cells[e.Column.Name].Value.ToString(),
                        dgvSearchResult.Rows[e.RowIndex2].Cells[e.Column.Name].Value.ToString());
                }
            }

            // Without Handled the grid would ignore SortResult and use its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// To Fetch Ranks for the keywords in the project and save it in the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFetchResult_Click(object sender, EventArgs e)
        {
            // Resets the worker's starting row and empties the grid before a new fetch builds rows
            // with index values from 1.
            CurrentIndex = 1;
            ClearRankGrid();
                // start fetching search results      
                if (clsGeneral.GenProjectID != null)
                {
                    dgvSearchResult.Focus();
                    clsProjectKeywords ProjKeywordManager = new clsProjectKeywords();
                    ProjKeywordManager.ProjectID = clsGeneral.GenProjectID.Value;
                    DataTable dtKeywords = new DataTable();
                    // Buttons switch to running mode only when the project has keywords.
                    // FetchRanks may switch them back if no engine is ticked.
                    dtKeywords = ProjKeywordManager.FetchKeywordsByProject(true);
                    if (dtKeywords.Rows.Count > 0)
                    {
                        this.btnPause.Enabled = true;
                        this.btnStop.Enabled = true;
                        this.btnFetchResult.Enabled = false;
                        if (ShowStatus != null)
                            ShowStatus("Running");
                        FetchRanks(dtKeywords);
                    }
                    else
                    {
                        MessageBox.Show("There are no Keywords for the selected Project.", "Keyword not found",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Please select the Project.", "Select Project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }


        }


        private void btnPause_Click(object sender, EventArgs e)
        {
            if (ShowStatus != null)
                ShowStatus("Paused");
            // Suspends only a live thread. A thread that has already finished leaves Pause with no
            // effect apart from the button change.
            if (tRank.IsAlive)
                tRank.Suspend();
            this.btnPause.Enabled = false;
            this.btnResume.Enabled = true;
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            if (ShowStatus != null)
                ShowStatus("Running");
            // A thread paused while asleep reports SuspendRequested with WaitSleepJoin, so the
            // flags are tested rather than compared.
            if (tRank.IsAlive && (tRank.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0)
                tRank.Resume();
            this.btnResume.Enabled = false;
            this.btnPause.Enabled = true;
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Resetting CurrentIndex here also makes SendEmail and the next scan start from row 1.
            CurrentIndex = 1;
            // A suspended thread, or one paused while asleep, is resumed before it is aborted.
            // Aborting it while still suspended would not let it end. A running thread spends
            // most of its time asleep, so any live thread is aborted.
            if ((tRank.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0)
                tRank.Resume();
            if (tRank.IsAlive)
                tRank.Abort();
            this.btnFetchResult.Enabled = true;
            this.btnPause.Enabled = false;
            this.btnResume.Enabled = false;
            this.btnStop.Enabled = false;
            // Only rows not yet reached are marked "Stopped". Rows already scanned keep their rank
            // or "-".
            foreach (DataGridViewRow row in dgvSearchResult.Rows)
            {
                if (row.Cells["Rank"].Value.ToString().ToLower().Equals("waiting..."))
                {
                    row.Cells["Rank"].Value = "Stopped";
                }
            }
            if (ShowStatus != null)
                ShowStatus("Stopped");
        }

        private void dgvSearchResult_SelectionChanged(object sender, EventArgs e)
        {
            // The label is updated only while rows are selected, so when the selection becomes
            // empty it keeps its last text.
            if (dgvSearchResult.SelectedRows.Count > 0)
            {
                lblSelectedRecords.Visible = true;
                lblSelectedRecords.Text = dgvSearchResult.SelectedRows.Count.ToString() + " Records Selected.";
            }
        }
        #endregion
    }
}
