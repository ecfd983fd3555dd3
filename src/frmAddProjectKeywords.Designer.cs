using System;
using System.Windows.Forms;

namespace BradaNex
{
    /// <summary>
    /// frmAddProjectKeywords is the Partial of the class which provides designer display of the Window
    /// required for adding Project Keywords. This is a Modal form.
    /// </summary>
    /// 
    public partial class frmAddProjectKeywords
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the Form and its child controls
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboKeywordGroup = new System.Windows.Forms.ComboBox();
            this.lblKeywordGroup = new System.Windows.Forms.Label();
            this.txtCompetition = new System.Windows.Forms.TextBox();
            this.lblCompetition = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtLocalSearch = new System.Windows.Forms.TextBox();
            this.lblLocalSearchVolume = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.errorProjectKeywords = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProjectKeywords)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 

            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::BradaNex.Properties.Resources.save_btn;
            this.btnSave.Location = new System.Drawing.Point(127, 124);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(49, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::BradaNex.Properties.Resources.cancel_btn;
            this.btnCancel.Location = new System.Drawing.Point(184, 124);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboKeywordGroup
            // 
            this.cboKeywordGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeywordGroup.FormattingEnabled = true;
            this.cboKeywordGroup.Location = new System.Drawing.Point(142, 14);
            this.cboKeywordGroup.Name = "cboKeywordGroup";
            this.cboKeywordGroup.Size = new System.Drawing.Size(211, 21);
            this.cboKeywordGroup.TabIndex = 0;
            this.cboKeywordGroup.SelectedIndexChanged += new System.EventHandler(this.cboKeywordGroup_SelectedIndexChanged);
            // 
            // lblKeywordGroup
            // 
            this.lblKeywordGroup.AutoSize = true;
            this.lblKeywordGroup.Location = new System.Drawing.Point(27, 17);
            this.lblKeywordGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeywordGroup.Name = "lblKeywordGroup";
            this.lblKeywordGroup.Size = new System.Drawing.Size(83, 13);
            this.lblKeywordGroup.TabIndex = 17;
            this.lblKeywordGroup.Text = "Keyword Group:";
            // 
            // txtCompetition
            // 
            this.txtCompetition.Location = new System.Drawing.Point(142, 96);
            this.txtCompetition.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtCompetition.Name = "txtCompetition";
            this.txtCompetition.Size = new System.Drawing.Size(211, 20);
            this.txtCompetition.TabIndex = 3;
            this.txtCompetition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompetition_KeyPress);
            // 
            // lblCompetition
            // 
            this.lblCompetition.AutoSize = true;
            this.lblCompetition.Location = new System.Drawing.Point(27, 103);
            this.lblCompetition.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompetition.Name = "lblCompetition";
            this.lblCompetition.Size = new System.Drawing.Size(65, 13);
            this.lblCompetition.TabIndex = 16;
            this.lblCompetition.Text = "Competition:";
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new System.Drawing.Point(27, 45);
            this.lblKeyword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(51, 13);
            this.lblKeyword.TabIndex = 10;
            this.lblKeyword.Text = "Keyword:";
            // 
            // txtLocalSearch
            // 
            this.txtLocalSearch.Location = new System.Drawing.Point(142, 69);
            this.txtLocalSearch.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtLocalSearch.Name = "txtLocalSearch";
            this.txtLocalSearch.Size = new System.Drawing.Size(211, 20);
            this.txtLocalSearch.TabIndex = 2;
            this.txtLocalSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocalSearch_KeyPress);
            // 
            // lblLocalSearchVolume
            // 
            this.lblLocalSearchVolume.AutoSize = true;
            this.lblLocalSearchVolume.Location = new System.Drawing.Point(27, 72);
            this.lblLocalSearchVolume.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLocalSearchVolume.Name = "lblLocalSearchVolume";
            this.lblLocalSearchVolume.Size = new System.Drawing.Size(111, 13);
            this.lblLocalSearchVolume.TabIndex = 15;
            this.lblLocalSearchVolume.Text = "Local Search Volume:";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(142, 42);
            this.txtKeyword.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(211, 20);
            this.txtKeyword.TabIndex = 1;
            this.txtKeyword.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
            // 
            // errorProjectKeywords
            // 
            this.errorProjectKeywords.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProjectKeywords.ContainerControl = this;
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.btnSave);
            this.pnlContainer.Controls.Add(this.btnCancel);
            this.pnlContainer.Controls.Add(this.cboKeywordGroup);
            this.pnlContainer.Controls.Add(this.txtKeyword);
            this.pnlContainer.Controls.Add(this.lblKeywordGroup);
            this.pnlContainer.Controls.Add(this.lblLocalSearchVolume);
            this.pnlContainer.Controls.Add(this.txtCompetition);
            this.pnlContainer.Controls.Add(this.txtLocalSearch);
            this.pnlContainer.Controls.Add(this.lblCompetition);
            this.pnlContainer.Controls.Add(this.lblKeyword);                      
            this.pnlContainer.Location = new System.Drawing.Point(7, 8);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(378, 161);
            this.pnlContainer.TabIndex = 2;
            // 
            // frmAddProjectKeywords
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(393, 176);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddProjectKeywords";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Project Keyword";
            this.Load += new System.EventHandler(this.frmAddProjectKeywords_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProjectKeywords)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtCompetition;
        private System.Windows.Forms.Label lblCompetition;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtLocalSearch;
        private System.Windows.Forms.Label lblLocalSearchVolume;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.ErrorProvider errorProjectKeywords;
        private System.Windows.Forms.Label lblKeywordGroup;
        public System.Windows.Forms.ComboBox cboKeywordGroup;
        private System.Windows.Forms.Panel pnlContainer;
        private System.ComponentModel.IContainer components = null;
    }
}
