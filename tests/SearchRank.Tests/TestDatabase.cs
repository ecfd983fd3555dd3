/*
 * Sets up a separate database for each test and offers helpers to seed data and reach private form
 * members. The constructor makes a uniquely named temp folder, points DataDirectory at it, builds
 * the schema, then clears the program's static selection fields. The static helpers run SQL
 * through the default Enterprise Library database and insert rows through the program's own
 * classes. Parallel tests are turned off because DataDirectory and those static fields are shared
 * by the whole process.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradaNex;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SearchRank.Tests
{
    /// <summary>
    /// A fresh database made from the shipped schema in a folder of its own, and the program's
    /// shared state cleared.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets a folder of
        /// its own.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "searchrank-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder + Path.DirectorySeparatorChar);
            // DataDirectory must be set before this call so the schema is built in the new folder.
            clsDatabaseSchema.EnsureSchema();
            // These statics outlive a single test, so clearing them keeps one test's selection
            // from leaking into the next.
            clsGeneral.GenProjectID = null;
            clsProject.ProjectURL = null;
            clsProjectKeywordGroups.PKGID = null;
            clsProjectKeywords.KID = null;
            clsSearchEngine.SID = null;
        }

        public static DataTable Query(string sql)
        {
            // With no name given, the configured default database is used.
            Database db = DatabaseFactory.CreateDatabase();
            return db.ExecuteDataSet(db.GetSqlStringCommand(sql)).Tables[0];
        }

        public static object Scalar(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            return db.ExecuteScalar(db.GetSqlStringCommand(sql));
        }

        public static int AddProject(string name, string domain, bool active = true)
        {
            clsProject project = new clsProject { ProjectName = name, DomainName = domain, IsActive = active };
            return project.ProjectAddEdit();
        }

        public static int AddGroup(int projectId, string name)
        {
            return new clsProjectKeywordGroups { intProjectID = projectId, groupName = name }.ProjectKeywordGroupInsertGetIdentity();
        }

        public static int AddKeyword(int projectId, int groupId, string keyword, bool active = true)
        {
            new clsProjectKeywords { ProjectID = projectId, intProjectKeywordGroupID = groupId, Keyword = keyword, IsActive = active }.KeywordAddEdit();
            // KeywordAddEdit's result is ignored. The new id is taken as the highest one, which
            // holds because tests run one at a time.
            return Convert.ToInt32(Scalar("SELECT max(intProjectKeywordID) FROM tblProjectKeywords"));
        }

        public static int AddEngine(string name, string url)
        {
            // Fixed parser type 1, a fixed domain, and an empty query string and icon.
            new clsSearchEngine { SearchEngineName = name, URL = url, ParserType = 1, Domain = "www.google.com", Querystring = "", Icon = "" }.SearchEngineAddEdit();
            return Convert.ToInt32(Scalar("SELECT max(intSearchEngineID) FROM tblSearchEngine"));
        }

        /// <summary>
        /// Calls a private member of the program's own code, as its event wiring does.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            // Searches public and non-public instance methods. A missing name gives null, and
            // Invoke on it then throws.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Presses the named button of each message box that the program shows until disposed.
        /// </summary>
        public static IDisposable Answer(string button)
        {
            // A Windows Forms timer ticks through the message loop, so it still fires while a
            // modal message box is pumping messages.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The list is copied first because clicking closes the box and changes OpenForms.
                // First throws if no button has the given text.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            // Disposing the returned timer stops further clicks.
            return timer;
        }

        public static T Field<T>(object target, string name)
        {
            // T must match the field's declared type, for example bool? for a nullable flag.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public void Dispose()
        {
            // An IOException, such as a file still held open, leaves the folder in place. Other
            // exceptions propagate.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
