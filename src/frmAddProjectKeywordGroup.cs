/*
 * Dialog that adds or renames a keyword group for the selected project, with its mode set by
 * static state shared with the caller. When clsProjectKeywordGroups.PKGID holds a value before the
 * form loads, Load fetches that group and prefills the name; otherwise Save runs in add mode. Save
 * validates, then passes the trimmed, character-filtered name and clsGeneral.GenProjectID to
 * ProjectKeywordGroupAddEdit, and closes only on a positive result. Both a successful Save and
 * Cancel clear PKGID and set clsGeneral.isCancelEditing, so the caller can tell afterwards whether
 * anything was saved.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradaNex
{
    public partial class frmAddProjectKeywordGroup : GradientForms.BaseFormGradient
    {
        #region "   Constructor   "
        public frmAddProjectKeywordGroup()
        {
            InitializeComponent();
        }
        #endregion

        #region "   Custom Methods   "
        /// <summary>
        /// check for validation
        /// </summary>
        /// <returns></returns>
        private bool CheckValidation()
        {
            // Both checks run even when the first fails, so a missing project and an empty name
            // are reported in the same click.
            bool IsSuccess = true;
            if (clsGeneral.GenProjectID == null)
            {
                MessageBox.Show("Please select Project for which you want to Save Group.", "Project not Selected.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsSuccess = false;
            }
            // The old icon is cleared first so a name fixed since the last attempt no longer shows
            // an error.
            errorProjectKeywordGroup.SetError(txtGroupName, string.Empty);
            // The name is trimmed first, so a name of only spaces counts as empty.
            if (txtGroupName.Text.Trim().Length == 0)
            {
                errorProjectKeywordGroup.SetError(txtGroupName, "Please enter Group Name.");
                IsSuccess = false;
            }
            return IsSuccess;
        }
        /// <summary>
        /// reset all other controls
        /// </summary>
        private void ResetControls()
        {
            txtGroupName.Text = string.Empty;
            // Clearing the shared id returns the next opening of this dialog to add mode.
            clsProjectKeywordGroups.PKGID = null;
        }
        /// <summary>
        /// fetch group details 
        /// </summary>
        private void FetchGroupDetails()
        {
            clsProjectKeywordGroups objclsProjectKeywordGroup = new clsProjectKeywordGroups();
            // This is only called from Load after PKGID was checked, so .Value is reached only
            // when an id is set.
            objclsProjectKeywordGroup.intProjectKeywordGroupID = clsProjectKeywordGroups.PKGID.Value;
            DataTable dtbl = new DataTable();
            dtbl = objclsProjectKeywordGroup.ProjectKeywordGroupList();
            if (dtbl.Rows.Count > 0)
            {
                txtGroupName.Text = Convert.ToString(dtbl.Rows[0]["groupName"]);
                // A stored project id overwrites the global selection, so a later save keeps the
                // group under its own project; a null id leaves the selection unchanged.
                if (dtbl.Rows[0]["intProjectID"] != DBNull.Value)
                    clsGeneral.GenProjectID = Convert.ToInt32(dtbl.Rows[0]["intProjectID"]);

                txtGroupName.Focus();
            }
        }
        #endregion 
        #region "   Events   "

        /// <summary>
        /// save button click event, make calling of required functions
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                clsProjectKeywordGroups objclsProjectKeywordGroup = new clsProjectKeywordGroups();
                // With an id, the add-edit call targets that group; without one, the id keeps its
                // default value, which is how add mode reaches ProjectKeywordGroupAddEdit.
                if (clsProjectKeywordGroups.PKGID != null)
                    objclsProjectKeywordGroup.intProjectKeywordGroupID = clsProjectKeywordGroups.PKGID.Value;
                objclsProjectKeywordGroup.groupName = clsGeneral.ReplaceSpecialCharacter(txtGroupName.Text.Trim());
                objclsProjectKeywordGroup.intProjectID = clsGeneral.GenProjectID.Value;
                int intSucessCode = objclsProjectKeywordGroup.ProjectKeywordGroupAddEdit();
                // Result codes are: above zero for saved, -1 for a duplicate name, and anything
                // else for a failure. The form stays open on both failures so the name can be
                // changed.
                if (intSucessCode > 0)
                {
                    clsGeneral.isCancelEditing = false;
                    ResetControls();
                    this.Close();
                }
                else if (intSucessCode == -1)
                    MessageBox.Show("Keyword Group already exists.  Please enter a different Keyword Group.", "Keyword Group already exists", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("There was some Techinical issue while saving your Record.", "Technical Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// cancel button click event, make calling of required functions
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsGeneral.isCancelEditing = true;
            ResetControls();
            this.Close();
        }

        
        /// <summary>
        /// on load event of projectkeywordgroup menu,call required functions
        /// </summary>
        private void frmAddProjectKeywordGroup_Load(object sender, EventArgs e)
        {
            if (clsProjectKeywordGroups.PKGID != null)
            {
                FetchGroupDetails();
            }
        }
        /// <summary>
        /// grouupname textbox text changed event,make calling of required functions
        /// </summary>
        private void txtGroupName_TextChanged(object sender, EventArgs e)
        {
            // This uses the untrimmed length, so typing spaces removes the icon even though
            // CheckValidation still rejects them.
            if (txtGroupName.Text.Length > 0)
            {
                errorProjectKeywordGroup.SetError(txtGroupName, string.Empty);
            }
        }
        #endregion
    }
}
