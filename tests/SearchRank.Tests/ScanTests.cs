/*
 * Runs whole rank scans the way a user would. PrepareScan seeds a project, keywords, two engines
 * and preferences, binds the main window's lists, ticks every engine and hooks frmHome's progress
 * and status events to the main window's handlers. Start clicks the fetch button, which runs the
 * tRank thread, and its requests go through the default web proxy to the SearchEngineServer
 * started in the constructor. The tests then wait on that thread and read the result grid, the
 * status strip and the saved tables. The parser tests call Parser<GoogleParser> and GoogleParser
 * directly, through the same proxy.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BradaNex;
using SearchEngineStandIn;
using SEParser;
using Xunit;

namespace SearchRank.Tests
{
    /// <summary>
    /// Scans run through frmHome and the main window against the stand-in search engine, reached
    /// as a proxy the way http_proxy points the program at it.
    /// </summary>
    public class ScanTests : IDisposable
    {
        private readonly TestDatabase db = new TestDatabase();
        private readonly SearchEngineServer server;
        private readonly frmMDIParent main = new frmMDIParent();
        private frmHome home;
        private int gardenTools, quantumPhysics;

        public ScanTests()
        {
            // documents.txt beside the test assembly supplies the results; port 0 takes a free
            // port, which is read back from server.Port.
            server = new SearchEngineServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "documents.txt"), 0);
            server.Start();
            // The process-wide default proxy sends the engines' requests to the local server while
            // the engine URLs keep their own host names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        }

        public void Dispose()
        {
            // Only PrepareScan builds home, so it stays null in tests that never call it.
            if (home != null)
                home.Dispose();
            main.Dispose();
            server.Stop();
            db.Dispose();
        }

        /// <summary>
        /// A project for example.com with two active keywords and an inactive one, two engines
        /// ticked, and the scan window joined to the main window.
        /// </summary>
        private void PrepareScan(int delay)
        {
            clsGeneral.GenProjectID = TestDatabase.AddProject("Example", "example.com");
            int group = TestDatabase.AddGroup(clsGeneral.GenProjectID.Value, "Garden");
            gardenTools = TestDatabase.AddKeyword(clsGeneral.GenProjectID.Value, group, "garden tools");
            quantumPhysics = TestDatabase.AddKeyword(clsGeneral.GenProjectID.Value, group, "quantum physics");
            // The false argument makes this keyword inactive, so a scan covers two keywords on two
            // engines, which is four rows.
            TestDatabase.AddKeyword(clsGeneral.GenProjectID.Value, group, "rose pruning", false);
            TestDatabase.AddEngine("Google US", "www.google.com/search?q=keyword&gl=us");
            TestDatabase.AddEngine("Google UK", "www.google.co.uk/search?q=keyword");
            // The delay between requests is 0 for speed, or 1 so the pause tests can catch the
            // thread asleep.
            new clsPreference { PageSize = 10, MaxPagestoSearch = 5, DelaybetweenRequest = delay }.PreferenceAddEdit();

            main.BindSearchEngines();
            main.BindProjects();
            foreach (DataGridViewRow row in main.dgvSearchEngine.Rows)
                row.Cells["Selection"].Value = true;
            home = new frmHome();
            home.MdiParent = main;
            // The handlers are private on frmMDIParent, so the delegates are built by name and
            // bound to main.
            home.ShowProgress += (frmHome.Progress)Delegate.CreateDelegate(typeof(frmHome.Progress), main, "frmHome_ShowProgress");
            home.ShowStatus += (frmHome.Status)Delegate.CreateDelegate(typeof(frmHome.Status), main, "frmHome_ShowStatus");
        }

        private DataGridView Grid { get { return TestDatabase.Field<DataGridView>(home, "dgvSearchResult"); } }
        private Thread RankThread { get { return TestDatabase.Field<Thread>(home, "tRank"); } }
        /// <summary>
        /// Reads the text of the status label on main's strip, which frmHome_ShowStatus writes.
        /// </summary>
        private string Status { get { return ((StatusStrip)main.Controls.Find("stsMain", true)[0]).Items["lblStatus"].Text; } }

        private void Start()
        {
            TestDatabase.Call(home, "btnFetchResult_Click", this, EventArgs.Empty);
        }

        private string[] Ranks(Func<DataGridViewRow, bool> which)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Where(which).Select(r => r.Cells["Rank"].Value.ToString()).ToArray();
        }

        [Fact]
        public void ScanRanksEachActiveKeywordOnEachTickedEngineAndSavesTheDay()
        {
            PrepareScan(0);
            // The grid has its window, so a touch from the rank thread would throw; this thread
            // handles the calls that the rank thread hands it.
            Assert.NotEqual(IntPtr.Zero, Grid.Handle);
            // With the check on, any grid access from the rank thread would throw, so a pass shows
            // every update was handed to this thread. The flag is a process-wide static, hence the
            // reset in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Start();
                // DoEvents pumps messages so the calls the rank thread hands over can complete;
                // the 20-second bound stops a stuck scan from hanging the run.
                for (DateTime until = DateTime.Now.AddSeconds(20); RankThread.IsAlive && DateTime.Now < until; )
                    Application.DoEvents();
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            // Both garden tools rows rank 13 and both quantum physics rows give 0 for not found.
            Assert.Equal(new[] { "13", "13", "0", "0" }, Ranks(r => true));
            Assert.Equal("Complete", Status);
            ToolStripProgressBar progress = (ToolStripProgressBar)((StatusStrip)main.Controls.Find("stsMain", true)[0]).Items["pbProgress"];
            // The progress bar ends at the number of rows, four.
            Assert.Equal(4, progress.Value);

            DataTable saved = TestDatabase.Query("SELECT intProjectKeywordID, intRank, intUniqueRank, strProjectUrl, dtDateParsed FROM tblProjectResult ORDER BY intProjectResultID");
            Assert.Equal(4, saved.Rows.Count);
            Assert.Equal(13L, saved.Rows[0]["intRank"]);
            // The unique rank of 9 under a rank of 13 shows that results sharing a host are
            // counted once.
            Assert.Equal(9L, saved.Rows[0]["intUniqueRank"]);
            Assert.Equal("http://www.example.com/garden-tools", saved.Rows[0]["strProjectUrl"]);
            // dtDateParsed is stored as text in the yyyy-MM-dd form.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), saved.Rows[0]["dtDateParsed"]);
            Assert.Equal(0L, saved.Rows[3]["intRank"]);
            // A best rank row is kept for each engine where the keyword was found; a rank of 0
            // creates none.
            Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblBestRank WHERE intProjectKeywordID=" + gardenTools));
            Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblBestRank WHERE intProjectKeywordID=" + quantumPhysics));
        }

        [Fact]
        public void RankThatCannotBeFetchedShowsADashAndGoesToTheErrorLogWithNoProgressSubscriber()
        {
            PrepareScan(0);
            // With a different path for the UK engine, each of its fetches fails and both of its
            // rows show "-".
            TestDatabase.Scalar("UPDATE tblSearchEngine SET strURL='www.google.co.uk/webhp?q=keyword' WHERE strName='Google UK'");
            // Removing the only progress subscriber checks that the scan still runs to the end
            // without one.
            home.ShowProgress -= (frmHome.Progress)Delegate.CreateDelegate(typeof(frmHome.Progress), main, "frmHome_ShowProgress");
            File.Delete(clsAppConfig.ErrorXMLLog);
            Start();
            Assert.True(RankThread.Join(20000));

            Assert.Equal(new[] { "13", "0" }, Ranks(r => r.Cells["SearchEngine"].Value.Equals("Google US")));
            Assert.Equal(new[] { "-", "-" }, Ranks(r => r.Cells["SearchEngine"].Value.Equals("Google UK")));
            // Failed fetches save nothing, so only the two US rows reach tblProjectResult, and
            // each failure adds one log entry.
            Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectResult"));
            XmlDocument log = new XmlDocument();
            log.Load(clsAppConfig.ErrorXMLLog);
            File.Delete(clsAppConfig.ErrorXMLLog);
            Assert.Equal(2, log.SelectNodes("/Errors/Error").Count);
        }

        [Fact]
        public void SecondSaveTheSameDayUpdatesAndTheBestRankKeepsTheLower()
        {
            PrepareScan(0);
            Start();
            Assert.True(RankThread.Join(20000));
            // A second save on the same day for the same keyword and engine overwrites the row:
            // rank 20 is stored, the count stays 4, and the best rank stays 13 because 20 is
            // worse.
            TestDatabase.Call(home, "InsertProjectSearchResult", gardenTools, 1, 20, "http://www.example.com/x", 15, "garden tools");
            Assert.Equal(20L, TestDatabase.Scalar("SELECT intRank FROM tblProjectResult WHERE intProjectKeywordID=" + gardenTools + " AND intSearchEngineID=1"));
            Assert.Equal(4L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectResult"));
            Assert.Equal(13L, TestDatabase.Scalar("SELECT intBestRank FROM tblBestRank WHERE intProjectKeywordID=" + gardenTools + " AND intSearchEngineID=1"));

            // Rank 5 beats 13, so the best rank and the unique best rank both move, to 5 and 4.
            TestDatabase.Call(home, "InsertProjectSearchResult", gardenTools, 1, 5, "http://www.example.com/y", 4, "garden tools");
            DataTable best = new clsBestRank { intProjectKeywordID = gardenTools, intSearchEngineID = 1 }.GetBestRank();
            Assert.Equal(5L, best.Rows[0]["intBestRank"]);
            Assert.Equal(4L, best.Rows[0]["intUniqueBestRank"]);
        }

        /// <summary>
        /// Starts a scan with a one-second delay and pauses it while the rank thread sleeps.
        /// </summary>
        private void StartAndPauseWhileAsleep()
        {
            PrepareScan(1);
            Start();
            // WaitSleepJoin is a flag and is tested with a mask. With a one-second delay the
            // thread is expected to be seen asleep within 5 seconds.
            Assert.True(SpinWait.SpinUntil(() => (RankThread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0, 5000));
            TestDatabase.Call(home, "btnPause_Click", this, EventArgs.Empty);
        }

        [Fact]
        public void ResumeAfterAPauseWhileAsleepGoesOnToTheEnd()
        {
            StartAndPauseWhileAsleep();
            Assert.Equal("Paused", Status);
            // After the resume all four rows are saved, so the pause neither skips nor repeats a
            // keyword.
            TestDatabase.Call(home, "btnResume_Click", this, EventArgs.Empty);
            Assert.True(RankThread.Join(20000));
            Assert.Equal("Complete", Status);
            Assert.Equal(4L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectResult"));
        }

        [Fact]
        public void StopEndsTheScanAndMarksTheWaitingRows()
        {
            StartAndPauseWhileAsleep();
            TestDatabase.Call(home, "btnStop_Click", this, EventArgs.Empty);
            // Stop ends the thread within 2 seconds even though the thread was asleep.
            Assert.True(RankThread.Join(2000));
            Assert.Equal("Stopped", Status);
            Assert.Equal("Stopped", Grid.Rows[3].Cells["Rank"].Value);
            // Waiting past the delay shows that nothing later overwrites the last row's "Stopped"
            // mark.
            Thread.Sleep(1500);
            Assert.Equal("Stopped", Grid.Rows[3].Cells["Rank"].Value);
        }

        [Fact]
        public void RankAndSrNoSortAsNumbers()
        {
            PrepareScan(0);
            foreach (string rank in new[] { "13", "2", "100" })
                Grid.Rows.Add(12 - Grid.Rows.Count, "Google US", "", "k", "1", "1", rank, "");
            Grid.Sort(Grid.Columns["Rank"], System.ComponentModel.ListSortDirection.Ascending);
            Assert.Equal(new[] { "2", "13", "100" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Rank"].Value.ToString()).ToArray());
            Grid.Sort(Grid.Columns["index"], System.ComponentModel.ListSortDirection.Ascending);
            Assert.Equal(new[] { "10", "11", "12" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["index"].Value.ToString()).ToArray());
        }

        [Fact]
        public void ParserCountsSubdomainsAndEachHostOnceAndStopsAtAnEmptyPage()
        {
            string url = "";
            int unique = -1;
            // The last argument caps how far the search goes; with it at 1, garden tools, ranked
            // 13 in the full scan, is not found and gives 0.
            Parser<GoogleParser> parser = new Parser<GoogleParser>("www.google.com/search?q=keyword", 2, 0, 5);
            // The mixed-case host with a www prefix still matches a blog subdomain. A unique rank
            // of 2 under a rank of 3 means an earlier result shares a host.
            Assert.Equal(3, parser.GetRank("http://WWW.Example.com/", "rose pruning", ref url, ref unique));
            Assert.Equal("http://blog.example.com/rose-pruning", url);
            Assert.Equal(2, unique);

            // A keyword with no match gives 0, and url and unique are overwritten to "" and 0
            // rather than left from the previous call.
            Assert.Equal(0, new Parser<GoogleParser>("www.google.com/search?q=keyword", 10, 0, 5).GetRank("example.com", "quantum physics", ref url, ref unique));
            Assert.Equal("", url);
            Assert.Equal(0, unique);
            Assert.Equal(0, new Parser<GoogleParser>("www.google.com/search?q=keyword", 10, 0, 1).GetRank("example.com", "garden tools", ref url, ref unique));
        }

        [Fact]
        public void GoogleParserReadsAbsoluteAndRedirectLinksInOrder()
        {
            // Only h3 elements of class "r" count, so the bare h3 is skipped. A /url?q= link is
            // unwrapped to its percent-decoded q value, and its &amp; separator is handled too.
            string html = "<h3 class=\"r\"><a href=\"http://a.example/1\">A</a></h3><h3>x</h3>" +
                          "<h3 class=\"r\"><a href=\"/url?q=http%3A%2F%2Fb.example%2Fp%3Fx%3D1&amp;sa=U\">B</a></h3>";
            Assert.Equal(new[] { "http://a.example/1", "http://b.example/p?x=1" }, new GoogleParser().ParseResults(html).ToArray());
        }
    }
}
