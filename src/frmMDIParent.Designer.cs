namespace BradaNex
{
    partial class frmMDIParent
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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuKeywordGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddKeywordGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditKeywordGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchEngine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddSearchEngine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditSearchEngine = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pbSearchRank = new System.Windows.Forms.PictureBox();
            this.lblSearchRank = new System.Windows.Forms.Label();
            this.pbPreferences = new System.Windows.Forms.PictureBox();
            this.lblPreferences = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.cboProject = new System.Windows.Forms.ComboBox();
            this.lblSearchEngines = new System.Windows.Forms.Label();
            this.dgvSearchEngine = new System.Windows.Forms.DataGridView();
            this.Selection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SeoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchEngineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngine)).BeginInit();
            this.stsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKeywordGroup,
            this.mnuKeyword,
            this.mnuSearchEngine});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1184, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuKeywordGroup
            // 
            this.mnuKeywordGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddKeywordGroup,
            this.mnuEditKeywordGroup});
            this.mnuKeywordGroup.Name = "mnuKeywordGroup";
            this.mnuKeywordGroup.Text = "Keyword &Group";
            this.mnuKeywordGroup.DropDownOpening += new System.EventHandler(this.mnuKeywordGroup_DropDownOpening);
            // 
            // mnuAddKeywordGroup
            // 
            this.mnuAddKeywordGroup.Name = "mnuAddKeywordGroup";
            this.mnuAddKeywordGroup.Text = "Add Keyword Group";
            this.mnuAddKeywordGroup.Click += new System.EventHandler(this.mnuAddKeywordGroup_Click);
            // 
            // mnuEditKeywordGroup
            // 
            this.mnuEditKeywordGroup.Name = "mnuEditKeywordGroup";
            this.mnuEditKeywordGroup.Text = "Edit Keyword Group";
            // 
            // mnuKeyword
            // 
            this.mnuKeyword.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddKeyword,
            this.mnuEditKeyword});
            this.mnuKeyword.Name = "mnuKeyword";
            this.mnuKeyword.Text = "&Keyword";
            this.mnuKeyword.DropDownOpening += new System.EventHandler(this.mnuKeyword_DropDownOpening);
            // 
            // mnuAddKeyword
            // 
            this.mnuAddKeyword.Name = "mnuAddKeyword";
            this.mnuAddKeyword.Text = "Add Keyword";
            this.mnuAddKeyword.Click += new System.EventHandler(this.mnuAddKeyword_Click);
            // 
            // mnuEditKeyword
            // 
            this.mnuEditKeyword.Name = "mnuEditKeyword";
            this.mnuEditKeyword.Text = "Edit Keyword";
            // 
            // mnuSearchEngine
            // 
            this.mnuSearchEngine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSearchEngine,
            this.mnuEditSearchEngine});
            this.mnuSearchEngine.Name = "mnuSearchEngine";
            this.mnuSearchEngine.Text = "&Search Engine";
            this.mnuSearchEngine.DropDownOpening += new System.EventHandler(this.mnuSearchEngine_DropDownOpening);
            // 
            // mnuAddSearchEngine
            // 
            this.mnuAddSearchEngine.Name = "mnuAddSearchEngine";
            this.mnuAddSearchEngine.Text = "Add Search Engine";
            this.mnuAddSearchEngine.Click += new System.EventHandler(this.mnuAddSearchEngine_Click);
            // 
            // mnuEditSearchEngine
            // 
            this.mnuEditSearchEngine.Name = "mnuEditSearchEngine";
            this.mnuEditSearchEngine.Text = "Edit Search Engine";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(65)))), ((int)(((byte)(82)))));
            this.pnlLeft.Controls.Add(this.pbSearchRank);
            this.pnlLeft.Controls.Add(this.lblSearchRank);
            this.pnlLeft.Controls.Add(this.pbPreferences);
            this.pnlLeft.Controls.Add(this.lblPreferences);
            this.pnlLeft.Controls.Add(this.lblProject);
            this.pnlLeft.Controls.Add(this.cboProject);
            this.pnlLeft.Controls.Add(this.lblSearchEngines);
            this.pnlLeft.Controls.Add(this.dgvSearchEngine);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 24);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(200, 615);
            this.pnlLeft.TabIndex = 1;
            // 
            // pbSearchRank
            // 
            this.pbSearchRank.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSearchRank.Location = new System.Drawing.Point(8, 10);
            this.pbSearchRank.Name = "pbSearchRank";
            this.pbSearchRank.Size = new System.Drawing.Size(90, 60);
            this.pbSearchRank.TabIndex = 0;
            this.pbSearchRank.TabStop = false;
            this.pbSearchRank.Click += new System.EventHandler(this.pbSearchRank_Click);
            // 
            // lblSearchRank
            // 
            this.lblSearchRank.AutoSize = true;
            this.lblSearchRank.ForeColor = System.Drawing.Color.White;
            this.lblSearchRank.Location = new System.Drawing.Point(20, 73);
            this.lblSearchRank.Name = "lblSearchRank";
            this.lblSearchRank.Text = "Search Rank";
            // 
            // pbPreferences
            // 
            this.pbPreferences.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreferences.Location = new System.Drawing.Point(104, 10);
            this.pbPreferences.Name = "pbPreferences";
            this.pbPreferences.Size = new System.Drawing.Size(90, 60);
            this.pbPreferences.TabIndex = 1;
            this.pbPreferences.TabStop = false;
            this.pbPreferences.Click += new System.EventHandler(this.pbPreferences_Click);
            // 
            // lblPreferences
            // 
            this.lblPreferences.AutoSize = true;
            this.lblPreferences.ForeColor = System.Drawing.Color.White;
            this.lblPreferences.Location = new System.Drawing.Point(118, 73);
            this.lblPreferences.Name = "lblPreferences";
            this.lblPreferences.Text = "Preferences";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.ForeColor = System.Drawing.Color.White;
            this.lblProject.Location = new System.Drawing.Point(8, 100);
            this.lblProject.Name = "lblProject";
            this.lblProject.Text = "Project:";
            // 
            // cboProject
            // 
            this.cboProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProject.Location = new System.Drawing.Point(8, 118);
            this.cboProject.Name = "cboProject";
            this.cboProject.Size = new System.Drawing.Size(184, 21);
            this.cboProject.TabIndex = 2;
            this.cboProject.SelectedIndexChanged += new System.EventHandler(this.cboProject_SelectedIndexChanged);
            // 
            // lblSearchEngines
            // 
            this.lblSearchEngines.AutoSize = true;
            this.lblSearchEngines.ForeColor = System.Drawing.Color.White;
            this.lblSearchEngines.Location = new System.Drawing.Point(8, 152);
            this.lblSearchEngines.Name = "lblSearchEngines";
            this.lblSearchEngines.Text = "Search Engines:";
            // 
            // dgvSearchEngine
            // 
            this.dgvSearchEngine.AllowUserToAddRows = false;
            this.dgvSearchEngine.AllowUserToDeleteRows = false;
            this.dgvSearchEngine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSearchEngine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSearchEngine.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvSearchEngine.ColumnHeadersVisible = false;
            this.dgvSearchEngine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selection,
            this.SeoID,
            this.SearchEngineName});
            this.dgvSearchEngine.Location = new System.Drawing.Point(8, 170);
            this.dgvSearchEngine.Name = "dgvSearchEngine";
            this.dgvSearchEngine.RowHeadersVisible = false;
            this.dgvSearchEngine.Size = new System.Drawing.Size(184, 435);
            this.dgvSearchEngine.TabIndex = 3;
            this.dgvSearchEngine.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchEngine_CellContentClick);
            // 
            // Selection
            // 
            this.Selection.FillWeight = 20F;
            this.Selection.HeaderText = "";
            this.Selection.Name = "Selection";
            // 
            // SeoID
            // 
            this.SeoID.HeaderText = "SeoID";
            this.SeoID.Name = "SeoID";
            this.SeoID.Visible = false;
            // 
            // SearchEngineName
            // 
            this.SearchEngineName.HeaderText = "Search Engine";
            this.SearchEngineName.Name = "SearchEngineName";
            this.SearchEngineName.ReadOnly = true;
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.pbProgress});
            this.stsMain.Location = new System.Drawing.Point(0, 639);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(1184, 22);
            this.stsMain.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 17);
            this.lblStatus.Text = "Ready";
            // 
            // pbProgress
            // 
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(200, 16);
            // 
            // frmMDIParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMDIParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Rank";
            this.Shown += new System.EventHandler(this.frmMDIParent_Shown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchEngine)).EndInit();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuKeywordGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuAddKeywordGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuEditKeywordGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuKeyword;
        private System.Windows.Forms.ToolStripMenuItem mnuAddKeyword;
        private System.Windows.Forms.ToolStripMenuItem mnuEditKeyword;
        private System.Windows.Forms.ToolStripMenuItem mnuSearchEngine;
        private System.Windows.Forms.ToolStripMenuItem mnuAddSearchEngine;
        private System.Windows.Forms.ToolStripMenuItem mnuEditSearchEngine;
        private System.Windows.Forms.Panel pnlLeft;
        public System.Windows.Forms.PictureBox pbSearchRank;
        private System.Windows.Forms.Label lblSearchRank;
        public System.Windows.Forms.PictureBox pbPreferences;
        private System.Windows.Forms.Label lblPreferences;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.ComboBox cboProject;
        private System.Windows.Forms.Label lblSearchEngines;
        public System.Windows.Forms.DataGridView dgvSearchEngine;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selection;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SearchEngineName;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar pbProgress;
    }
}
