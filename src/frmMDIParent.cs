using System;
using System.Data;
using System.Windows.Forms;

namespace BradaNex
{
    /// <summary>
    /// frmMDIParent is the main window: it holds the project list, the search engines to scan,
    /// the Search Rank and Preferences screens and the menu that opens the dialogs.
    /// </summary>
    public partial class frmMDIParent : GradientForms.BaseFormGradient
    {
        public frmMDIParent()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Fills dgvSearchEngine with every search engine, none ticked.
        /// </summary>
        public void BindSearchEngines()
        {
            dgvSearchEngine.Rows.Clear();
            DataTable dtSearchEngines = new clsSearchEngine().SearchEngineList();
            foreach (DataRow row in dtSearchEngines.Rows)
                dgvSearchEngine.Rows.Add(false, row["intSearchEngineID"], row["strName"]);
        }

        /// <summary>
        /// Fills the project list with the active projects and selects clsGeneral.GenProjectID.
        /// </summary>
        public void BindProjects()
        {
            // Binding selects the first project, which changes GenProjectID, so it is kept first.
            int? intProjectID = clsGeneral.GenProjectID;
            cboProject.DataSource = new clsProject().FetchProjectList();
            cboProject.DisplayMember = "strProjectName";
            cboProject.ValueMember = "intProjectID";
            cboProject.SelectedIndex = -1;
            for (int i = 0; i < cboProject.Items.Count; i++)
            {
                if (intProjectID.HasValue && Convert.ToInt32(((DataRowView)cboProject.Items[i])["intProjectID"]) == intProjectID.Value)
                    cboProject.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Shows frmSearchRank or frmPreferences as a child, closing the other children but
        /// frmHome, and puts the other icon back to its plain image.
        /// </summary>
        private void ShowChild(string strForm)
        {
            clsGeneral.CloseAllForms(strForm, MdiChildren);
            pbSearchRank.ImageLocation = clsAppConfig.ImagePath + "searchrank.png";
            pbPreferences.ImageLocation = clsAppConfig.ImagePath + "preferences.png";
            if (!clsGeneral.IsOpened(strForm))
            {
                Form frm;
                if (strForm == "frmHome")
                {
                    frmHome frmSearchRank = new frmHome();
                    frmSearchRank.ShowProgress += new frmHome.Progress(frmHome_ShowProgress);
                    frmSearchRank.ShowStatus += new frmHome.Status(frmHome_ShowStatus);
                    frm = frmSearchRank;
                }
                else
                    frm = new frmPreferences();
                frm.MdiParent = this;
                frm.Show();
            }
            else if (strForm == "frmHome")
            {
                frmHome frmSearchRank = (frmHome)Application.OpenForms[strForm];
                frmSearchRank.FetchPreferences();
                frmSearchRank.BringToFront();
                pbSearchRank.ImageLocation = clsAppConfig.ImagePath + "searchrank_hover.png";
            }
            else
                pbPreferences.ImageLocation = clsAppConfig.ImagePath + "preferences_hover.png";
        }

        /// <summary>
        /// Opens a modal dialog of the menu; after a search engine dialog that was saved, the
        /// engine list is filled again.
        /// </summary>
        private void ShowDialog(Form frm)
        {
            clsGeneral.isCancelEditing = true;
            frm.ShowDialog(this);
            if (frm is frmAddSearchEngine && !clsGeneral.isCancelEditing)
                BindSearchEngines();
        }

        /// <summary>
        /// Fills an Edit menu with one item per row; clicking an item sets the row's id and opens
        /// the dialog.
        /// </summary>
        private void FillEditMenu(ToolStripMenuItem menu, DataTable dt, string idColumn, string textColumn, Action<int> setId, Func<Form> createDialog)
        {
            menu.DropDownItems.Clear();
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row[idColumn]);
                menu.DropDownItems.Add(Convert.ToString(row[textColumn]), null, delegate
                {
                    setId(id);
                    ShowDialog(createDialog());
                });
            }
            if (menu.DropDownItems.Count == 0)
                menu.DropDownItems.Add("(none)").Enabled = false;
        }

        #endregion

        #region Events

        private void frmMDIParent_Shown(object sender, EventArgs e)
        {
            BindSearchEngines();
            try
            {
                ShowChild("frmHome");
            }
            catch (ObjectDisposedException)
            {
                // The project prompt was closed while frmHome loaded: Application.Exit has
                // already closed the windows and the program ends.
            }
        }

        private void pbSearchRank_Click(object sender, EventArgs e)
        {
            ShowChild("frmHome");
        }

        private void pbPreferences_Click(object sender, EventArgs e)
        {
            ShowChild("frmPreferences");
        }

        /// <summary>
        /// Commits a tick at once, so a scan started next reads it.
        /// </summary>
        private void dgvSearchEngine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvSearchEngine.EndEdit();
        }

        /// <summary>
        /// Choosing a project, by code or by hand, makes it the one a scan searches for.
        /// </summary>
        private void cboProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = cboProject.SelectedItem as DataRowView;
            if (row != null)
            {
                clsGeneral.GenProjectID = Convert.ToInt32(row["intProjectID"]);
                clsProject.ProjectURL = Convert.ToString(row["strDomainName"]);
            }
        }

        /// <summary>
        /// Advances the progress bar by one row of Maxvalue; raised from the rank thread.
        /// </summary>
        private void frmHome_ShowProgress(int Maxvalue)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new frmHome.Progress(frmHome_ShowProgress), Maxvalue);
                return;
            }
            pbProgress.Maximum = Maxvalue;
            if (pbProgress.Value < Maxvalue)
                pbProgress.Value++;
        }

        /// <summary>
        /// Shows the scan's status; a Running that does not follow Paused is a new Start, which
        /// begins the progress at zero.
        /// </summary>
        private void frmHome_ShowStatus(string strStatus)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new frmHome.Status(frmHome_ShowStatus), strStatus);
                return;
            }
            if (strStatus == "Running" && lblStatus.Text != "Paused")
                pbProgress.Value = 0;
            lblStatus.Text = strStatus;
        }

        private void mnuAddKeywordGroup_Click(object sender, EventArgs e)
        {
            clsProjectKeywordGroups.PKGID = null;
            ShowDialog(new frmAddProjectKeywordGroup());
        }

        private void mnuKeywordGroup_DropDownOpening(object sender, EventArgs e)
        {
            clsProjectKeywordGroups objGroups = new clsProjectKeywordGroups();
            DataTable dt = new DataTable();
            if (clsGeneral.GenProjectID.HasValue)
            {
                objGroups.intProjectID = clsGeneral.GenProjectID.Value;
                dt = objGroups.FetchKeywordGroupList();
            }
            FillEditMenu(mnuEditKeywordGroup, dt, "intProjectKeywordGroupID", "groupName", id => clsProjectKeywordGroups.PKGID = id, () => new frmAddProjectKeywordGroup());
        }

        private void mnuAddKeyword_Click(object sender, EventArgs e)
        {
            clsProjectKeywords.KID = null;
            ShowDialog(new frmAddProjectKeywords());
        }

        private void mnuKeyword_DropDownOpening(object sender, EventArgs e)
        {
            clsProjectKeywords objKeywords = new clsProjectKeywords();
            DataTable dt = new DataTable();
            if (clsGeneral.GenProjectID.HasValue)
            {
                objKeywords.ProjectID = clsGeneral.GenProjectID.Value;
                dt = objKeywords.FetchKeywordsByProject();
            }
            FillEditMenu(mnuEditKeyword, dt, "intProjectKeywordID", "strKeyword", id => clsProjectKeywords.KID = id, () => new frmAddProjectKeywords());
        }

        private void mnuAddSearchEngine_Click(object sender, EventArgs e)
        {
            clsSearchEngine.SID = null;
            ShowDialog(new frmAddSearchEngine());
        }

        private void mnuSearchEngine_DropDownOpening(object sender, EventArgs e)
        {
            FillEditMenu(mnuEditSearchEngine, new clsSearchEngine().SearchEngineList(), "intSearchEngineID", "strName", id => clsSearchEngine.SID = id, () => new frmAddSearchEngine());
        }

        #endregion
    }
}
