namespace BradaNex
{
    partial class frmPreferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlPrefernces = new System.Windows.Forms.Panel();
            this.pnlPageHeader = new System.Windows.Forms.Panel();
            this.pbPageIcon = new System.Windows.Forms.PictureBox();
            this.lblPageHeader = new System.Windows.Forms.Label();
            this.cboPageSize = new System.Windows.Forms.ComboBox();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.lblDelayType = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.lblMaxPage = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.txtMaxPages = new System.Windows.Forms.TextBox();
            this.errorPreference = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPrefernces.SuspendLayout();
            this.pnlPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPageIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPreference)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::BradaNex.Properties.Resources.save_btn;
            this.btnSave.Location = new System.Drawing.Point(187, 158);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(49, 29);
            this.btnSave.TabIndex = 3;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlPrefernces
            // 
            this.pnlPrefernces.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrefernces.Controls.Add(this.pnlPageHeader);
            this.pnlPrefernces.Controls.Add(this.cboPageSize);
            this.pnlPrefernces.Controls.Add(this.lblPageSize);
            this.pnlPrefernces.Controls.Add(this.lblDelayType);
            this.pnlPrefernces.Controls.Add(this.txtDelay);
            this.pnlPrefernces.Controls.Add(this.lblMaxPage);
            this.pnlPrefernces.Controls.Add(this.lblDelay);
            this.pnlPrefernces.Controls.Add(this.txtMaxPages);
            this.pnlPrefernces.Controls.Add(this.btnSave);
            this.pnlPrefernces.Location = new System.Drawing.Point(12, 34);
            this.pnlPrefernces.Name = "pnlPrefernces";
            this.pnlPrefernces.Size = new System.Drawing.Size(294, 202);
            this.pnlPrefernces.TabIndex = 28;
            // 
            // pnlPageHeader
            // 
            this.pnlPageHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(65)))), ((int)(((byte)(82)))));
            this.pnlPageHeader.Controls.Add(this.pbPageIcon);
            this.pnlPageHeader.Controls.Add(this.lblPageHeader);
            this.pnlPageHeader.Location = new System.Drawing.Point(-1, 0);
            this.pnlPageHeader.Name = "pnlPageHeader";
            this.pnlPageHeader.Size = new System.Drawing.Size(294, 24);
            this.pnlPageHeader.TabIndex = 15;
            // 
            // pbPageIcon
            // 
            this.pbPageIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbPageIcon.Image = global::BradaNex.Properties.Resources.preferences_small;
            this.pbPageIcon.Location = new System.Drawing.Point(10, 4);
            this.pbPageIcon.Name = "pbPageIcon";
            this.pbPageIcon.Size = new System.Drawing.Size(16, 16);
            this.pbPageIcon.TabIndex = 25;
            this.pbPageIcon.TabStop = false;
            // 
            // lblPageHeader
            // 
            this.lblPageHeader.AutoSize = true;
            this.lblPageHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblPageHeader.ForeColor = System.Drawing.Color.White;
            this.lblPageHeader.Location = new System.Drawing.Point(32, 5);
            this.lblPageHeader.Name = "lblPageHeader";
            this.lblPageHeader.Size = new System.Drawing.Size(64, 13);
            this.lblPageHeader.TabIndex = 12;
            this.lblPageHeader.Text = "Preferences";
            // 
            // cboPageSize
            // 
            this.cboPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPageSize.FormattingEnabled = true;
            this.cboPageSize.Items.AddRange(new object[] {
            "100",
            "50",
            "30",
            "20",
            "10"});
            this.cboPageSize.Location = new System.Drawing.Point(187, 46);
            this.cboPageSize.Name = "cboPageSize";
            this.cboPageSize.Size = new System.Drawing.Size(60, 21);
            this.cboPageSize.TabIndex = 0;
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.Location = new System.Drawing.Point(15, 49);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(58, 13);
            this.lblPageSize.TabIndex = 19;
            this.lblPageSize.Text = "Page Size:";
            // 
            // lblDelayType
            // 
            this.lblDelayType.AutoSize = true;
            this.lblDelayType.Location = new System.Drawing.Point(249, 125);
            this.lblDelayType.Name = "lblDelayType";
            this.lblDelayType.Size = new System.Drawing.Size(24, 13);
            this.lblDelayType.TabIndex = 26;
            this.lblDelayType.Text = "sec";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(187, 121);
            this.txtDelay.MaxLength = 4;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(60, 20);
            this.txtDelay.TabIndex = 2;
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay_KeyPress);
            // 
            // lblMaxPage
            // 
            this.lblMaxPage.AutoSize = true;
            this.lblMaxPage.Location = new System.Drawing.Point(15, 87);
            this.lblMaxPage.Name = "lblMaxPage";
            this.lblMaxPage.Size = new System.Drawing.Size(136, 13);
            this.lblMaxPage.TabIndex = 21;
            this.lblMaxPage.Text = "Maximum Pages to Search:";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(15, 125);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(157, 13);
            this.lblDelay.TabIndex = 23;
            this.lblDelay.Text = "Delay between Page Requests:";
            // 
            // txtMaxPages
            // 
            this.txtMaxPages.Location = new System.Drawing.Point(187, 83);
            this.txtMaxPages.MaxLength = 4;
            this.txtMaxPages.Name = "txtMaxPages";
            this.txtMaxPages.Size = new System.Drawing.Size(60, 20);
            this.txtMaxPages.TabIndex = 1;
            this.txtMaxPages.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxPages_KeyPress);
            // 
            // errorPreference
            // 
            this.errorPreference.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorPreference.ContainerControl = this;
            // 
            // frmPreferences
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(309, 241);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPrefernces);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmPreferences_Load);
            this.pnlPrefernces.ResumeLayout(false);
            this.pnlPrefernces.PerformLayout();
            this.pnlPageHeader.ResumeLayout(false);
            this.pnlPageHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPageIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPreference)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDelayType;
        private System.Windows.Forms.Label lblMaxPage;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblPageSize;
        private System.Windows.Forms.TextBox txtDelay;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.TextBox txtMaxPages;
        private System.Windows.Forms.ErrorProvider errorPreference;
        private System.Windows.Forms.Panel pnlPageHeader;
        private System.Windows.Forms.PictureBox pbPageIcon;
        private System.Windows.Forms.Label lblPageHeader;
        public System.Windows.Forms.ComboBox cboPageSize;
        private System.Windows.Forms.Panel pnlPrefernces;
    }
}
