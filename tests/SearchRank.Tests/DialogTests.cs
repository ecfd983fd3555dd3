/*
 * Drives the preference, keyword group, keyword and search engine dialogs by calling their private
 * event handlers through TestDatabase.Call and reading their private controls through
 * TestDatabase.Field, then checks what was written to the database. Each test gets its own
 * TestDatabase with one project holding a "Garden" group, and the constructor points
 * clsGeneral.GenProjectID at that project before any dialog is built. Edit mode is chosen by
 * setting a static id (PKGID, KID, SID) before the dialog loads. For groups and keywords the tests
 * expect that id to be null after a successful save and left unchanged after a refused one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BradaNex;
using Xunit;

namespace SearchRank.Tests
{
    /// <summary>
    /// The dialogs the main window opens, in add and edit mode, through their own event handlers.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from its own database,
        /// which Dispose releases.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();
        private readonly int project;
        private readonly int group;

        public DialogTests()
        {
            project = TestDatabase.AddProject("Example", "example.com");
            group = TestDatabase.AddGroup(project, "Garden");
            // GenProjectID is a static shared by all tests, so each constructor overwrites it with
            // its own fresh project.
            clsGeneral.GenProjectID = project;
        }

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// A thin wrapper, so lookups read as Control&lt;TextBox&gt;(form, "txtDelay"); the name
        /// has to match the dialog's private field name exactly.
        /// </summary>
        private static T Control<T>(Form form, string name) { return TestDatabase.Field<T>(form, name); }

        [Fact]
        public void PreferencesShowTheSavedValuesAndFlagAnEmptyField()
        {
            using (frmPreferences preferences = new frmPreferences())
            {
                // No Load handler is called here, so the saved values are already in the controls
                // once the form has been constructed.
                Assert.Equal("10", preferences.cboPageSize.SelectedItem);
                Assert.Equal("5", Control<TextBox>(preferences, "txtMaxPages").Text);
                Assert.Equal("1", Control<TextBox>(preferences, "txtDelay").Text);
                Control<TextBox>(preferences, "txtDelay").Text = "";
                // A SelectedIndex of -1 clears the combo, so one save flags both the empty text
                // box and the missing page size.
                preferences.cboPageSize.SelectedIndex = -1;
                TestDatabase.Call(preferences, "btnSave_Click", this, EventArgs.Empty);
                Assert.Equal("Please enter Delay between Request.", Control<ErrorProvider>(preferences, "errorPreference").GetError(Control<TextBox>(preferences, "txtDelay")));
                Assert.Equal("Please select Page Size.", Control<ErrorProvider>(preferences, "errorPreference").GetError(preferences.cboPageSize));
            }
            // The save is made through clsPreference directly and returns 1; the count of exactly
            // one matching row shows the new values were stored.
            Assert.Equal(1, new clsPreference { PageSize = 20, MaxPagestoSearch = 3, DelaybetweenRequest = 2 }.PreferenceAddEdit());
            Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblPreference WHERE intPageSize=20 AND intMaxPagesToSearch=3"));
        }

        [Fact]
        public void KeywordGroupIsEditedWithItsNameLoadedAndAnEmptyNameIsFlagged()
        {
            // A non-null PKGID opens the dialog in edit mode for the Garden group made in the
            // constructor.
            clsProjectKeywordGroups.PKGID = group;
            using (frmAddProjectKeywordGroup dialog = new frmAddProjectKeywordGroup())
            {
                TestDatabase.Call(dialog, "frmAddProjectKeywordGroup_Load", this, EventArgs.Empty);
                TextBox name = Control<TextBox>(dialog, "txtGroupName");
                Assert.Equal("Garden", name.Text);
                // A lone space is flagged just like an empty name, and nothing is saved.
                name.Text = " ";
                TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
                Assert.Equal("Please enter Group Name.", Control<ErrorProvider>(dialog, "errorProjectKeywordGroup").GetError(name));
                name.Text = "Tools";
                // With a real name the save goes through, which clears PKGID, as checked below.
                TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
            }
            Assert.Null(clsProjectKeywordGroups.PKGID);
            Assert.Equal("Tools", TestDatabase.Scalar("SELECT groupName FROM tblProjectKeywordGroups WHERE intProjectKeywordGroupID=" + group));
            // Adding "TOOLS" to the same project returns -1 although the stored name is "Tools",
            // so the duplicate check ignores case. Renaming the group itself to "tools" returns 1,
            // so a group's own row does not count as its duplicate.
            Assert.Equal(-1, new clsProjectKeywordGroups { intProjectID = project, groupName = "TOOLS" }.ProjectKeywordGroupAddEdit());
            Assert.Equal(1, new clsProjectKeywordGroups { intProjectID = project, intProjectKeywordGroupID = group, groupName = "tools" }.ProjectKeywordGroupAddEdit());
        }

        [Fact]
        public void KeywordIsEditedWithItsGroupChosenAndADuplicateIsRefused()
        {
            int other = TestDatabase.AddGroup(project, "Other");
            int keyword = TestDatabase.AddKeyword(project, other, "garden tools");
            // The keyword sits in the "Other" group rather than the first one, so a combo showing
            // "Other" proves the stored group is the one selected.
            clsProjectKeywords.KID = keyword;
            // Under a culture with a decimal comma the boxes still take and show a point.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes one half as "0,5". The finally block restores the thread's culture so
            // the tests that follow see the original one.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                EditKeyword(keyword);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private void EditKeyword(int keyword)
        {
            using (frmAddProjectKeywords dialog = new frmAddProjectKeywords())
            {
                TestDatabase.Call(dialog, "frmAddProjectKeywords_Load", this, EventArgs.Empty);
                ComboBox groups = Control<ComboBox>(dialog, "cboKeywordGroup");
                Assert.Equal("Other", groups.Text);
                Assert.Equal("garden tools", Control<TextBox>(dialog, "txtKeyword").Text);
                Control<TextBox>(dialog, "txtLocalSearch").Text = "1200";
                Control<TextBox>(dialog, "txtCompetition").Text = "0.5";
                // SaveKeyword is public and is called directly here, while the second dialog below
                // goes through btnSave_Click.
                dialog.SaveKeyword();
            }
            Assert.Null(clsProjectKeywords.KID);
            System.Data.DataTable saved = new clsProjectKeywords { KeywordID = keyword }.ProjectKeywordList();
            Assert.Equal("Other", saved.Rows[0]["groupName"]);
            Assert.Equal("1200", Convert.ToString(saved.Rows[0]["strLocalSearchVolume"]));
            // The value is read back with the invariant culture so "0.5" is expected even though
            // de-DE is still the current culture.
            Assert.Equal("0.5", Convert.ToString(saved.Rows[0]["strCompetition"], System.Globalization.CultureInfo.InvariantCulture));
            // The same text in a different case, placed in a different group of the same project,
            // is still refused with -1. Keywords are therefore unique per project, whatever their
            // group and case.
            Assert.Equal(-1, new clsProjectKeywords { ProjectID = project, intProjectKeywordGroupID = group, Keyword = "Garden Tools" }.KeywordAddEdit());

            // A sign or a point alone is flagged, not saved.
            clsProjectKeywords.KID = keyword;
            using (frmAddProjectKeywords dialog = new frmAddProjectKeywords())
            {
                TestDatabase.Call(dialog, "frmAddProjectKeywords_Load", this, EventArgs.Empty);
                // Competition reloads as "0.5", not "0,5", under de-DE.
                Assert.Equal("0.5", Control<TextBox>(dialog, "txtCompetition").Text);
                Control<TextBox>(dialog, "txtLocalSearch").Text = ".";
                Control<TextBox>(dialog, "txtCompetition").Text = "-";
                // The using block limits TestDatabase.Answer("OK") to this one handler call.
                using (TestDatabase.Answer("OK"))
                    TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
                ErrorProvider errors = Control<ErrorProvider>(dialog, "errorProjectKeywords");
                Assert.Equal("Please enter a number for Local Search Volume.", errors.GetError(Control<TextBox>(dialog, "txtLocalSearch")));
                Assert.Equal("Please enter a number for Competition.", errors.GetError(Control<TextBox>(dialog, "txtCompetition")));
            }
            // The refused save leaves KID set, so the keyword stays selected for editing.
            Assert.Equal(keyword, clsProjectKeywords.KID);
        }

        [Fact]
        public void SearchEngineIsAddedWithItsIconAt16PixelsAndOpensForEdit()
        {
            // CreateDirectory does nothing if the icon folder already exists.
            Directory.CreateDirectory(clsAppConfig.SearchEngineIcon);
            // The GUID gives the source file a name no other test in db.Folder uses.
            string source = Path.Combine(db.Folder, "engine" + Guid.NewGuid().ToString("N") + ".png");
            // The source is 32x32; the stored copy is checked below to be 16x16.
            using (Bitmap icon = new Bitmap(32, 32, PixelFormat.Format32bppArgb))
                icon.Save(source, ImageFormat.Png);

            using (frmAddSearchEngine dialog = new frmAddSearchEngine())
            {
                TestDatabase.Call(dialog, "frmAddSearchEngine_Load", this, EventArgs.Empty);
                Control<TextBox>(dialog, "txtName").Text = "Google US";
                Control<ComboBox>(dialog, "cboParserType").SelectedItem = "Google";
                Control<ComboBox>(dialog, "cboDomain").SelectedValue = "www.google.com";
                // The picker is never shown, so both its FileName and the text box are set by
                // hand.
                Control<OpenFileDialog>(dialog, "ofdIcon").FileName = source;
                Control<TextBox>(dialog, "txtIcon").Text = source;
                TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
            }
            System.Data.DataTable engines = new clsSearchEngine().SearchEngineList();
            // No URL is typed into the dialog; the stored URL is built by the save from the
            // dialog's choices.
            Assert.Equal("www.google.com/search?q=keyword&gl=us", engines.Rows[0]["strURL"]);
            // strIcon holds only a file name, and the test joins it to the icon folder by plain
            // concatenation.
            string copied = clsAppConfig.SearchEngineIcon + engines.Rows[0]["strIcon"];
            using (Image stored = Image.FromFile(copied))
                Assert.Equal(new Size(16, 16), stored.Size);

            // With the copied icon deleted, the edit dialog is expected to show the no-image icon.
            File.Delete(copied);
            // Setting SID to the new row's id opens the next dialog in edit mode.
            clsSearchEngine.SID = Convert.ToInt32(engines.Rows[0]["intSearchEngineID"]);
            using (frmAddSearchEngine dialog = new frmAddSearchEngine())
            {
                TestDatabase.Call(dialog, "frmAddSearchEngine_Load", this, EventArgs.Empty);
                Assert.Equal("Google US", Control<TextBox>(dialog, "txtName").Text);
                Assert.Equal("www.google.com", Control<ComboBox>(dialog, "cboDomain").SelectedValue);
                Assert.Equal(clsAppConfig.NoImageIcon, Control<PictureBox>(dialog, "pbIcon").ImageLocation);
            }
        }
    }
}
