/*
 * Tests of program start-up: rerunning the schema without duplicating seed rows, choosing a
 * project at the start prompt, adding a project from that prompt and seeing it selected in the
 * main window, add-project validation and uniqueness, and activating an inactive project. xUnit
 * creates a new instance of the class for each test, so each test builds its own TestDatabase
 * through the field and disposes it afterwards. Private handlers and fields on the forms are
 * reached by reflection through TestDatabase.Call and TestDatabase.Field, so the tests drive the
 * same code that a button press would.
 */
using System;
using BradaNex;
using Xunit;

namespace SearchRank.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Built before each test runs, which gives it an empty folder and cleared static selection
        /// state.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void SchemaRunsAgainWithoutDoublingSeedRows()
        {
            // The TestDatabase constructor has already run EnsureSchema once, so this is the
            // second run. The counts below must still be 1 and 14.
            clsDatabaseSchema.EnsureSchema();
            Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblPreference"));
            Assert.Equal(14L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblGoogleDomains"));
            Assert.Equal("www.google.ca", clsGeneral.GetGoogleDomains().Rows[0]["strDomain"]);
        }

        [Fact]
        public void GoWithAnActiveProjectChoosesIt()
        {
            TestDatabase.AddProject("Alpha", "alpha.example");
            int beta = TestDatabase.AddProject("Beta", "beta.example");
            using (frmAskToAddProject prompt = new frmAskToAddProject())
            {
                // The two projects come after one other entry, so index 2 selects Beta, the second
                // project added.
                Assert.Equal(3, prompt.cboProject.Items.Count);
                prompt.cboProject.SelectedIndex = 2;
                TestDatabase.Call(prompt, "btnGo_Click", this, EventArgs.Empty);
                Assert.Equal(beta, clsGeneral.GenProjectID);
                // The field is a bool?, so it is read as one; Go sets it to true.
                Assert.True(TestDatabase.Field<bool?>(prompt, "isFormClosedByCode"));
            }
        }

        [Fact]
        public void ProjectAddedFromThePromptIsChosenAndSelectedInTheMainWindow()
        {
            TestDatabase.AddProject("Alpha", "alpha.example");
            using (frmAddProject dialog = new frmAddProject())
            using (frmMDIParent main = new frmMDIParent())
            {
                // Marks the dialog as opened from the start prompt.
                dialog.IsCameFromAskToAddProjectForm = true;
                TestDatabase.Field<System.Windows.Forms.TextBox>(dialog, "txtProjectName").Text = "Beta";
                TestDatabase.Field<System.Windows.Forms.TextBox>(dialog, "txtDomainName").Text = "beta.example";
                TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
                // In a fresh database Alpha gets id 1, so Beta is 2.
                Assert.Equal(2, clsGeneral.GenProjectID);

                // Binding runs after GenProjectID is set, so the URL and the combo text follow
                // Beta and not Alpha.
                main.BindProjects();
                Assert.Equal("beta.example", clsProject.ProjectURL);
                Assert.Equal("Beta", main.Controls.Find("cboProject", true)[0].Text);
            }
        }

        [Fact]
        public void AddProjectFlagsEmptyFieldsAndRefusesAUsedNameOrDomain()
        {
            using (frmAddProject dialog = new frmAddProject())
            {
                // Both text boxes are empty, so each one gets its own error. No project is chosen,
                // and GenProjectID stays at the null the constructor set.
                TestDatabase.Call(dialog, "btnSave_Click", this, EventArgs.Empty);
                System.Windows.Forms.ErrorProvider errors = TestDatabase.Field<System.Windows.Forms.ErrorProvider>(dialog, "errorProject");
                Assert.Equal("Please enter Project Name.", errors.GetError(TestDatabase.Field<System.Windows.Forms.TextBox>(dialog, "txtProjectName")));
                Assert.Equal("Please enter Domain Name.", errors.GetError(TestDatabase.Field<System.Windows.Forms.TextBox>(dialog, "txtDomainName")));
                Assert.Null(clsGeneral.GenProjectID);
            }
            // AddProject returns the new id, or -1 when either the name or the domain is already
            // in use. Each of the two is checked on its own.
            Assert.Equal(1, TestDatabase.AddProject("Alpha", "alpha.example"));
            Assert.Equal(-1, TestDatabase.AddProject("Other", "alpha.example"));
            Assert.Equal(-1, TestDatabase.AddProject("Alpha", "other.example"));
        }

        [Fact]
        public void InactiveProjectIsMadeActiveAndThenListed()
        {
            // The false argument stores the project as inactive, and FetchProjectList returns no
            // rows for it.
            int id = TestDatabase.AddProject("Dormant", "dormant.example", false);
            clsProject project = new clsProject { ProjectID = id };
            Assert.False(project.IsProjectActive());
            Assert.Equal(0, project.FetchProjectList().Rows.Count);
            // No at the prompt keeps the project inactive, and closing the prompt then still ends
            // the program.
            using (frmAskToAddProject prompt = new frmAskToAddProject())
            {
                // Index 1 is the only project, Dormant.
                prompt.cboProject.SelectedIndex = 1;
                // Presses No on any message box the click shows. The using stops the timer once
                // the click returns.
                using (TestDatabase.Answer("No"))
                    TestDatabase.Call(prompt, "btnGo_Click", this, EventArgs.Empty);
                // Answering No leaves the field null, not false.
                Assert.Null(TestDatabase.Field<bool?>(prompt, "isFormClosedByCode"));
                Assert.False(project.IsProjectActive());
            }
            project.ProjectUpdateStatusToActive();
            Assert.True(project.IsProjectActive());
            Assert.Equal(1, project.FetchProjectList().Rows.Count);
        }
    }
}
