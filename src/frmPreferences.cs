/*
 * Preferences panel that loads the first stored row of page size, maximum pages to search and
 * delay between requests, and writes edits back through clsPreference. The constructor fills the
 * controls from PreferenceList, so values are in place before Load runs. Save validates every
 * field, converts the text to integers, calls PreferenceAddEdit and, on success, reloads from
 * storage. Key filters admit only digits and Backspace into the two text boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradaNex
{
    public partial class frmPreferences : GradientForms.BaseFormGradient
    {
        #region " Methods "

        public frmPreferences()
        {
            InitializeComponent();
            BindPreferences();
        }
        private void BindPreferences()
        {
            clsPreference objclsPreference = new clsPreference();
            DataTable dtbl = new DataTable();
            dtbl = objclsPreference.PreferenceList();
            if (dtbl.Rows.Count > 0)
            {
                txtDelay.Text = Convert.ToString(dtbl.Rows[0]["intDelaybetweenRequest"]);
                txtMaxPages.Text = Convert.ToString(dtbl.Rows[0]["intMaxPagestoSearch"]);
                // The items hold strings such as "50", so the stored number is converted to text
                // to match one; only a stored value equal to one of the item strings gets
                // selected.
                cboPageSize.SelectedItem = Convert.ToString(dtbl.Rows[0]["intPageSize"]);
            }
        }
        /// <summary>
        /// Every field is checked so every error shows at once, and each error is cleared first so
        /// a corrected field loses its icon.
        /// </summary>
        private bool CheckValidation()
        {
            bool isSuccess = true;
            errorPreference.SetError(cboPageSize, string.Empty);
            if (cboPageSize.SelectedItem == null)
            {
                errorPreference.SetError(cboPageSize, "Please select Page Size.");
                isSuccess = false;
            }
            errorPreference.SetError(txtDelay, string.Empty);
            if (txtDelay.Text.Trim().Length == 0)
            {
                errorPreference.SetError(txtDelay, "Please enter Delay between Request.");
                isSuccess = false;
            }
            errorPreference.SetError(txtMaxPages, string.Empty);
            if (txtMaxPages.Text.Trim().Length == 0)
            {
                errorPreference.SetError(txtMaxPages, "Please enter Max pages to Search.");
                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion
        #region " Events "
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                clsPreference objclsPreference = new clsPreference();
                // The selected item is a string such as "30", which gives 30 here.
                objclsPreference.PageSize = Convert.ToInt32(cboPageSize.SelectedItem);
                // Typed input is limited to digits and four characters, so typed values fall
                // between 0 and 9999.
                objclsPreference.MaxPagestoSearch = Convert.ToInt32(txtMaxPages.Text.Trim());
                objclsPreference.DelaybetweenRequest = Convert.ToInt32(txtDelay.Text.Trim());
                int intSucessCode = objclsPreference.PreferenceAddEdit();
                if (intSucessCode > 0)
                {
                    // Reloading from storage makes the fields show what was actually saved.
                    BindPreferences();
                    MessageBox.Show("Record has been saved successfully.", "Record Saved Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("There was some Techinical issue while saving your Record.", "Technical Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// A key is kept only if it is a single digit 0-9 or Backspace; setting Handled to true
        /// discards every other key.
        /// </summary>
        private void txtPageSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            bool IsHandled = false;
            if (int.TryParse(e.KeyChar.ToString(), out i))
                IsHandled = true;
            if (e.KeyChar == (char)Keys.Back)
                IsHandled = true;
            e.Handled = !IsHandled;
        }

        /// <summary>
        /// Same filter as above, wired to the maximum pages box.
        /// </summary>
        private void txtMaxPages_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            bool IsHandled = false;
            if (int.TryParse(e.KeyChar.ToString(), out i))
                IsHandled = true;
            if (e.KeyChar == (char)Keys.Back)
                IsHandled = true;
            e.Handled = !IsHandled;
        }

        /// <summary>
        /// Same filter, wired to the delay box, whose value the label beside it marks as seconds.
        /// </summary>
        private void txtDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            bool IsHandled = false;
            if (int.TryParse(e.KeyChar.ToString(), out i))
                IsHandled = true;
            if (e.KeyChar == (char)Keys.Back)
                IsHandled = true;
            e.Handled = !IsHandled;
        }

        private void frmPreferences_Load(object sender, EventArgs e)
        {
            // The form must be shown as an MDI child of frmMDIParent: another parent type throws
            // on the cast, and no parent leaves a null reference. This switches the parent's
            // preferences image to its hover version.
            BradaNex.frmMDIParent objfrmMDIParent = (BradaNex.frmMDIParent)MdiParent;
            objfrmMDIParent.pbPreferences.ImageLocation = clsAppConfig.ImagePath + "preferences_hover.png";
        }

        #endregion
    }
}
