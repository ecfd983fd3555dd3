using System;
using System.Windows.Forms;

namespace BradaNex
{
    /// <summary>
    /// frmAddProject adds a project: its name and the domain whose rank is searched.
    /// </summary>
    public partial class frmAddProject : GradientForms.BaseFormGradient
    {
        #region "   Constructor   "
        public frmAddProject()
        {
            InitializeComponent();
        }
        #endregion

        #region "   Properties   "
        private bool _IsCameFromAskToAddProjectForm;
        /// <summary>
        /// True when the project prompt opened this dialog: closed without a save, no project is
        /// chosen, and the prompt then ends the program as when it is closed itself.
        /// </summary>
        public bool IsCameFromAskToAddProjectForm
        {
            get { return _IsCameFromAskToAddProjectForm; }
            set { _IsCameFromAskToAddProjectForm = value; }
        }
        #endregion

        #region "   Custom Methods   "
        /// <summary>
        /// Both fields are checked so every error shows at once.
        /// </summary>
        private bool CheckValidation()
        {
            bool IsSuccess = true;
            errorProject.SetError(txtProjectName, string.Empty);
            if (txtProjectName.Text.Trim().Length == 0)
            {
                errorProject.SetError(txtProjectName, "Please enter Project Name.");
                IsSuccess = false;
            }
            errorProject.SetError(txtDomainName, string.Empty);
            if (txtDomainName.Text.Trim().Length == 0)
            {
                errorProject.SetError(txtDomainName, "Please enter Domain Name.");
                IsSuccess = false;
            }
            return IsSuccess;
        }
        #endregion

        #region "   Events   "
        /// <summary>
        /// Saves the project as active; -1 means its name or domain is already used.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                clsProject objclsProject = new clsProject();
                objclsProject.ProjectName = txtProjectName.Text.Trim();
                objclsProject.DomainName = txtDomainName.Text.Trim();
                objclsProject.IsActive = true;
                int intProjectID = objclsProject.ProjectAddEdit();
                if (intProjectID > 0)
                {
                    clsGeneral.GenProjectID = intProjectID;
                    clsGeneral.isCancelEditing = false;
                    this.DialogResult = DialogResult.OK;
                }
                else if (intProjectID == -1)
                    MessageBox.Show("Project Name or Domain Name already exists.  Please enter a different one.", "Project already exists", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(clsMessage.SavingTechnicalError, "Technical Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsGeneral.isCancelEditing = true;
            this.Close();
        }

        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            if (txtProjectName.Text.Length > 0)
                errorProject.SetError(txtProjectName, string.Empty);
        }

        private void txtDomainName_TextChanged(object sender, EventArgs e)
        {
            if (txtDomainName.Text.Length > 0)
                errorProject.SetError(txtDomainName, string.Empty);
        }
        #endregion
    }
}
