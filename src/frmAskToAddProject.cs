/*
 * Lets the user either open frmAddProject to create a project or pick an existing one. The outcome
 * is passed to the rest of the program through clsGeneral.GenProjectID and
 * clsGeneral.isCameFromAskToAddProject. The combo box is filled in the constructor, with a
 * placeholder at index 0. The nullable isFormClosedByCode decides what closing means: only true
 * lets the form close quietly, while null or false makes FormClosed call Application.Exit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GradientForms;

namespace BradaNex
{
    public partial class frmAskToAddProject : BaseFormGradient
    {
        bool? isFormClosedByCode=null;
        public frmAskToAddProject()
        {
            InitializeComponent();
            BindProjects();
        }

        #region methods

        public void BindProjects()
        {
            clsProject objclsProject = new clsProject();
            DataTable objDt = new DataTable();

            objclsProject.ProjectID = 0;
            objDt = objclsProject.FetchAllProjectList();
            if (objDt.Rows.Count > 0)
            {
                // The placeholder row with ID 0 sits at index 0, so btnGo_Click treats
                // SelectedIndex 0 as no choice.
                DataRow objDrnew = objDt.NewRow();
                objDrnew["intProjectID"] = "0";
                objDrnew["strProjectName"] = "Select Project";
                objDt.Rows.InsertAt(objDrnew, 0);

                
                cboProject.DataSource = objDt;
                cboProject.DisplayMember = "strProjectName";
                cboProject.ValueMember = "intProjectID";
                // Preselects the project already held in clsGeneral, if there is one.
                if(clsGeneral.GenProjectID.HasValue)
                    cboProject.SelectedValue = clsGeneral.GenProjectID.Value.ToString();               
      
            }
            else
            {
                // With no projects the combo box is unbound and holds only the placeholder. This
                // is the Items.Count of 1 that btnGo_Click reports as needing a project to be
                // added.
                cboProject.DataSource = null;
                cboProject.Items.Clear();
                cboProject.Items.Insert(0, "Select Project");
                cboProject.SelectedIndex = 0;
            }
        }
        
        private void CloseThisForm()
        {
            Close();
        }
       
    
        #endregion

        #region events

        private void btnYes_Click(object sender, EventArgs e)
        {
           
            // The prompt stays hidden while frmAddProject runs modally, with a flag telling that
            // form where it was opened from.
            Hide();
            frmAddProject objfrmAddProject = new frmAddProject();
            objfrmAddProject.IsCameFromAskToAddProjectForm = true;
            // Hiding does not end this modal prompt, so it is closed here: by code, as Go does,
            // after a project is added; otherwise as when the user closes it.
            if (objfrmAddProject.ShowDialog() == DialogResult.OK)
                isFormClosedByCode = true;
            CloseThisForm();

            // This is set whether or not a project was added, and only after the close has been
            // requested.
            clsGeneral.isCameFromAskToAddProject = true;
        }
        private void btnNo_Click(object sender, EventArgs e)
        {
         
            Application.Exit();
           
        }
        private void btnGo_Click(object sender, EventArgs e)
        {

            if (cboProject.SelectedIndex > 0)
            {
                clsProject objclsProject = new clsProject();
                // SelectedValue is the intProjectID of the chosen row, and the activity check runs
                // through clsProject for that ID.
                objclsProject.ProjectID = Convert.ToInt32(cboProject.SelectedValue);
                if (objclsProject.IsProjectActive())
                {
                    clsGeneral.isCameFromAskToAddProject = true;
                    clsGeneral.GenProjectID = Convert.ToInt32(cboProject.SelectedValue);                  
                    isFormClosedByCode=true;
                    CloseThisForm();
                }
                else
                {

                    // An inactive project can still be used once the user agrees to reactivate it.
                    // It is switched to active before being stored as the current project.
                    DialogResult objDlgRes = MessageBox.Show("This project is currently inactive, are you sure  you want continue with this project and make it active?", "Project Status", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (objDlgRes)
                    {
                        case DialogResult.Yes:

                            objclsProject.ProjectUpdateStatusToActive();
                            clsGeneral.isCameFromAskToAddProject = true;
                            clsGeneral.GenProjectID = Convert.ToInt32(cboProject.SelectedValue);                            
                            // Set before the close so FormClosed does not call Application.Exit;
                            // after No, closing the window still ends the program.
                            isFormClosedByCode=true;
                            CloseThisForm();
                            break;
                        // No leaves the prompt open so another project can be picked.
                        case DialogResult.No:

                            break;
                        case DialogResult.Cancel:

                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                if (cboProject.Items.Count == 1)
                {
                    MessageBox.Show("Please Add atleast one Project", "Required", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Please Select Project", "Required", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void frmAskToAddProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exits unless the close was marked as coming from code. Null covers the title-bar
            // close and an add dialog that did not return OK.
            if (isFormClosedByCode.HasValue)
            {
                if (isFormClosedByCode==false)
                {
                    Application.Exit();
                }
            }
            else
            {
                Application.Exit();
            }
        }


        #endregion      
    }
}
