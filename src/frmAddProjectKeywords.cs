using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;


namespace BradaNex
{
    /// <summary>
    /// frmAddProjectKeywords is the form class which provides means of Adding and Editing Project Keywords.
    /// </summary>
    public partial class frmAddProjectKeywords : GradientForms.BaseFormGradient
    {
        /// <summary>
        /// Holds the keyword text as loaded for editing, so btnSave_Click can tell whether the user
        /// changed the text and warn before saving. It is static, so it keeps its value across
        /// instances of the form.
        /// </summary>
        public static string strKeywordCompare;

        /// <summary>
        /// frmAddProjectKeywords constructor which intializes the component.
        /// </summary>
        public frmAddProjectKeywords()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method does all the Validation required on all input controls and displays 
        /// an error message if any one of them fails validation.
        /// </summary>
        /// <returns></returns>
        private bool CheckValidation()
        {
            bool blnRet = true;
            string reqFields = string.Empty;

            if (clsGeneral.GenProjectID == null)
            {
                reqFields = "Please select Project for which you want to Save Keywords.";
                blnRet = false;
            }

            // Errors are cleared before each check, so a field fixed since the last Save no longer
            // shows its old error.
            errorProjectKeywords.SetError(cboKeywordGroup, string.Empty);
            // Index 0 is the "Select Keyword Group" placeholder added by BindKeywordGroups, and -1
            // means nothing is selected. Both count as no group chosen.
            if (cboKeywordGroup.SelectedIndex == 0 || cboKeywordGroup.SelectedIndex == -1)
            {
                if (reqFields.Equals(string.Empty))
                {
                    reqFields = "Please select Keyword Group for which you want to Save Keywords.";
                }
                else
                {
                    //Find if the project combo has any error    
                    reqFields = "Please select Project,Keyword Group for which you want to Save Keywords.";
                }
                errorProjectKeywords.SetError(cboKeywordGroup, "Please select Keyword Group for which you want to Save Keywords.");
                blnRet = false;
            }
            errorProjectKeywords.SetError(txtKeyword, string.Empty);
            if (txtKeyword.Text.Trim().Length == 0)
            {
                errorProjectKeywords.SetError(txtKeyword, "Please enter Keyword.");
                if (reqFields.Equals(string.Empty))
                {
                    reqFields = "Please enter Keyword.";
                }
                else
                {
                    //Find if the project has any error
                    if (reqFields.Contains("Project"))
                    {
                        reqFields = "Please select Project,Keyword Group,Keyword for which you want to Save Keywords.";
                    }
                    else
                    {
                        reqFields = "Please select Keyword Group,Keyword for which you want to Save Keywords.";
                    }
                }
                blnRet = false;
            }
            // The key filters still let through text such as "-" or "." alone, which is no number.
            errorProjectKeywords.SetError(txtLocalSearch, string.Empty);
            if (!IsNumberOrEmpty(txtLocalSearch.Text))
            {
                errorProjectKeywords.SetError(txtLocalSearch, "Please enter a number for Local Search Volume.");
                reqFields = (reqFields + " Please enter a number for Local Search Volume.").Trim();
                blnRet = false;
            }
            errorProjectKeywords.SetError(txtCompetition, string.Empty);
            if (!IsNumberOrEmpty(txtCompetition.Text))
            {
                errorProjectKeywords.SetError(txtCompetition, "Please enter a number for Competition.");
                reqFields = (reqFields + " Please enter a number for Competition.").Trim();
                blnRet = false;
            }
            //For the required fields show error msg
            if (!blnRet)
            {
                // All failures are gathered first, so the user sees one box that lists every
                // missing field.
                MessageBox.Show(reqFields, "Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return blnRet;
        }
        /// <summary>
        /// True when the text is empty or a number with a point, as the key filters let it be typed.
        /// </summary>
        private static bool IsNumberOrEmpty(string strNumber)
        {
            decimal decNumber;
            return strNumber.Trim().Length == 0 || decimal.TryParse(strNumber, NumberStyles.Number, CultureInfo.InvariantCulture, out decNumber);
        }
        /// <summary>
        ///This method resets all the imput fields to default empty value.
        /// </summary>
        private void ResetControls()
        {
            txtKeyword.Text = string.Empty;
            txtLocalSearch.Text = string.Empty;
            txtCompetition.Text = string.Empty;
            // Clearing KID puts the shared state back into add mode, so the next time the form
            // opens it does not load this keyword for editing.
            clsProjectKeywords.KID = null;
        }
        /// <summary>
        ///This method fetches the details of the Project Keyword Record for the Keyword ID selected.
        /// </summary>
        private void FetchProjectKeywordDetails()
        {
            clsProjectKeywords objProjectKeywords = new clsProjectKeywords();
            // This is called only when KID is set; see frmAddProjectKeywords_Load.
            objProjectKeywords.KeywordID = clsProjectKeywords.KID.Value;
            DataTable dtblKeywordInitial = new DataTable();
            dtblKeywordInitial = objProjectKeywords.ProjectKeywordList();
            if (dtblKeywordInitial.Rows.Count > 0)
            {
                txtKeyword.Text = Convert.ToString(dtblKeywordInitial.Rows[0]["strKeyword"]);
                strKeywordCompare = Convert.ToString(dtblKeywordInitial.Rows[0]["strKeyword"]);
                // The numbers are shown with a point, the only separator the key filters let through.
                txtCompetition.Text = Convert.ToString(dtblKeywordInitial.Rows[0]["strCompetition"], CultureInfo.InvariantCulture);
                txtLocalSearch.Text = Convert.ToString(dtblKeywordInitial.Rows[0]["strLocalSearchVolume"], CultureInfo.InvariantCulture);
                // The keyword's own project is written into the shared GenProjectID, replacing
                // whatever project was selected before.
                clsGeneral.GenProjectID = Convert.ToInt32(dtblKeywordInitial.Rows[0]["intProjectID"]);
                // A null group ID reads as an empty string, and in that case the combo keeps
                // whatever BindKeywordGroups selected.
                if (dtblKeywordInitial.Rows[0]["intProjectKeywordGroupID"].ToString() != string.Empty)
                {
                    // The value is set as stored, since the combo's value column holds the
                    // same integer type and Mono matches a value only of that type.
                    cboKeywordGroup.SelectedValue = dtblKeywordInitial.Rows[0]["intProjectKeywordGroupID"];
                }
                txtKeyword.Focus();
            }
        }
        /// <summary>
        /// This method binds all the Project Keyword Groups that are available in the database table
        /// to the cboKeywordGroup control.
        /// </summary>
        public void BindKeywordGroups()
        {
            if (clsGeneral.GenProjectID != null)
            {
                clsProjectKeywordGroups objKeywordGroup = new clsProjectKeywordGroups();
                DataTable dtblKeywordGroupList = new DataTable();
                objKeywordGroup.intProjectID = clsGeneral.GenProjectID.Value;
                dtblKeywordGroupList = objKeywordGroup.FetchKeywordGroupList();
                if (dtblKeywordGroupList.Rows.Count > 0)
                {
                    // Row 0 becomes a placeholder with ID "0". CheckValidation treats index 0 as
                    // no selection, so the placeholder must stay first.
                    DataRow dRow = dtblKeywordGroupList.NewRow();
                    dRow["intProjectKeywordGroupID"] = "0";
                    dRow["groupName"] = "Select Keyword Group";
                    dtblKeywordGroupList.Rows.InsertAt(dRow, 0);
                    cboKeywordGroup.DataSource = dtblKeywordGroupList;
                    cboKeywordGroup.DisplayMember = "groupName";
                    cboKeywordGroup.ValueMember = "intProjectKeywordGroupID";
                    if (clsProjectKeywords.KGID != null)
                        cboKeywordGroup.SelectedValue = clsProjectKeywords.KGID.Value.ToString();
                }
                else
                {
                    // DataSource is cleared first because Items cannot be changed while the combo
                    // is data-bound.
                    cboKeywordGroup.DataSource = null;
                    cboKeywordGroup.Items.Clear();
                    cboKeywordGroup.Items.Insert(0, "Select Keyword Group");
                    cboKeywordGroup.SelectedIndex = 0;
                }
            }
            else
            {
                cboKeywordGroup.DataSource = null;
                cboKeywordGroup.Items.Clear();
                cboKeywordGroup.Items.Insert(0, "Select Keyword Group");
                cboKeywordGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This Method collects the data from the controls and call the data class method to save the data to the
        /// database table.
        /// </summary>
        public void SaveKeyword()
        {
            clsProjectKeywords objProjectKeyword = new clsProjectKeywords();
            int intKeywordID;

            if (clsGeneral.GenProjectID != null)
                objProjectKeyword.ProjectID = clsGeneral.GenProjectID.Value;
            // With the bound list, the placeholder gives 0. With the unbound list, SelectedValue
            // is null and Convert.ToInt32 also gives 0.
            objProjectKeyword.intProjectKeywordGroupID = Convert.ToInt32(cboKeywordGroup.SelectedValue);
            objProjectKeyword.Keyword = clsGeneral.ReplaceSpecialCharacter(txtKeyword.Text.Trim());
            if (txtCompetition.Text.Trim() == string.Empty)
                objProjectKeyword.Competition = null;
            else
                objProjectKeyword.Competition = Convert.ToDecimal(txtCompetition.Text, CultureInfo.InvariantCulture);
            if (txtLocalSearch.Text.Trim() == string.Empty)
                objProjectKeyword.LocationSearchVolume = null;
            else
                objProjectKeyword.LocationSearchVolume = Convert.ToDecimal(txtLocalSearch.Text, CultureInfo.InvariantCulture);
            // A null KeywordID asks KeywordAddEdit to add a new keyword; a value asks it to edit
            // that keyword.
            if (clsProjectKeywords.KID != null)
                objProjectKeyword.KeywordID = clsProjectKeywords.KID.Value;
            else
                objProjectKeyword.KeywordID = null;
            objProjectKeyword.IsActive = true; 
            intKeywordID = objProjectKeyword.KeywordAddEdit();
            // A positive result is the saved keyword's ID, -1 means a duplicate keyword, and any
            // other value is reported as a technical error.
            if (intKeywordID > 0)
            {
                // isCancelEditing tells the calling form whether a save happened. Save sets it to
                // false and Cancel sets it to true.
                clsGeneral.isCancelEditing = false;
                ResetControls();
                this.Close();
            }
            else if (intKeywordID == -1)
                MessageBox.Show("Keyword already exists.  Please enter a different Keyword.", "Keyword already exists",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("There was some Techinical issue while saving your Record.", "Technical Problem",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// This is the button click event which calls the save method.
        /// Once the Record is successfully saved the form is closed.
        /// If there are any errors while saving the record, message with information is displayed and the form is retained for user to take necessary corrective actions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                if (clsProjectKeywords.KID != null)
                {
                    // The comparison runs on the text after ReplaceSpecialCharacter, because that
                    // is the form SaveKeyword stores and the form that was loaded into
                    // strKeywordCompare.
                    if (!strKeywordCompare.Equals(clsGeneral.ReplaceSpecialCharacter(txtKeyword.Text.Trim())))
                    {

                        // Renaming an existing keyword keeps its stored ranks. Yes saves anyway;
                        // No puts the loaded text back and leaves the form open.
                        switch (MessageBox.Show("If you modify keyword text, your previous result for this keyword would be updated with this text, but not the rank. This might make all your previous result wrong - are you sure you want to do this?", "Warning",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            case DialogResult.Yes:
                                SaveKeyword();
                                break;
                            case DialogResult.No:
                                txtKeyword.Text = strKeywordCompare;
                                txtKeyword.Focus();
                                break;
                        }
                    }
                    else
                    {
                        SaveKeyword();
                    }
                }
                else
                {
                    SaveKeyword();
                }                
            }
        }

        /// <summary>
        /// This is the cancel button Click event which Returns control to the calling form without 
        /// saving any record.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsGeneral.isCancelEditing = true;
            ResetControls();
            this.Close();
        }
        /// <summary>
        /// This event allows only Numerical and "." value to the textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLocalSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key that is not a digit is blocked first. The checks below then let through a
            // leading minus, a single decimal point and Backspace.
            if (!Char.IsDigit(e.KeyChar))
                e.Handled = true;
            // A minus is allowed only at the caret's start position. It is not checked against a
            // minus already in the text.
            if ((e.KeyChar == '-') & (this.txtLocalSearch.SelectionStart == 0))
                e.Handled = false;
            // A decimal point is allowed only while the text has none, so "1.2.3" cannot be typed.
            if ((e.KeyChar == '.') & (this.txtLocalSearch.Text.IndexOf(".") == -1))
                e.Handled = false;
            if (e.KeyChar == (char)Keys.Back)
                e.Handled = false;
        }

        /// <summary>
        /// This event allows only Numerical and "." value to the textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCompetition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This uses the same rules as txtLocalSearch_KeyPress: digits, a minus at the start,
            // one decimal point, and Backspace.
            if (!Char.IsDigit(e.KeyChar))
                e.Handled = true;
            if ((e.KeyChar == '-') & (this.txtCompetition.SelectionStart == 0))
                e.Handled = false;
            if ((e.KeyChar == '.') & (this.txtCompetition.Text.IndexOf(".") == -1))
                e.Handled = false;
            if (e.KeyChar == (char)Keys.Back)
                e.Handled = false;
        }
        /// <summary>
        /// This event does Loading jobs which are needed to display the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddProjectKeywords_Load(object sender, EventArgs e)
        {
            // The groups are bound before the details are fetched, so the loaded keyword's group
            // can be found and selected in the combo.
            BindKeywordGroups();
            if (clsProjectKeywords.KID != null)
            {
                FetchProjectKeywordDetails();
            }
        }
        /// <summary>
        /// Keyword Group combo index selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboKeywordGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The error is cleared only when a real group is chosen. Choosing the placeholder at
            // index 0 leaves any error in place.
            if (cboKeywordGroup.SelectedIndex > 0)
            {
                errorProjectKeywords.SetError(cboKeywordGroup, string.Empty);
            }
        }
        /// <summary>
        /// Keyword textbox text changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyword_TextChanged(object sender, EventArgs e)
        {
            // A keyword made only of spaces clears the error here, but CheckValidation trims the
            // text and flags it again.
            if (txtKeyword.Text.Length > 0)
            {
                errorProjectKeywords.SetError(txtKeyword, string.Empty);
            }
        }




    }
}
