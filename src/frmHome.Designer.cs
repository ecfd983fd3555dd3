namespace BradaNex
{
    partial class frmHome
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlRecordCount = new System.Windows.Forms.Panel();
            this.lblNoRecords = new System.Windows.Forms.Label();
            this.lblSelectedRecords = new System.Windows.Forms.Label();
            this.pnlPageHeader = new System.Windows.Forms.Panel();
            this.pbPageIcon = new System.Windows.Forms.PictureBox();
            this.lblPageHeader = new System.Windows.Forms.Label();
            this.dgvSearchResult = new System.Windows.Forms.DataGridView();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchEngine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Querystring = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchEngineID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchEngineURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnFetchResult = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.pnlGridContainer = new System.Windows.Forms.Panel();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.pnlRecordCount.SuspendLayout();
            this.pnlPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPageIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRecordCount
            // 
            this.pnlRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRecordCount.Controls.Add(this.lblNoRecords);
            this.pnlRecordCount.Controls.Add(this.lblSelectedRecords);
            this.pnlRecordCount.Location = new System.Drawing.Point(627, 525);
            this.pnlRecordCount.Name = "pnlRecordCount";
            this.pnlRecordCount.Size = new System.Drawing.Size(335, 23);
            this.pnlRecordCount.TabIndex = 75;
            // 
            // lblNoRecords
            // 
            this.lblNoRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoRecords.AutoSize = true;
            this.lblNoRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblNoRecords.Location = new System.Drawing.Point(33, 6);
            this.lblNoRecords.Name = "lblNoRecords";
            this.lblNoRecords.Size = new System.Drawing.Size(76, 13);
            this.lblNoRecords.TabIndex = 68;
            this.lblNoRecords.Text = "No of Records";
            this.lblNoRecords.Visible = false;
            // 
            // lblSelectedRecords
            // 
            this.lblSelectedRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedRecords.AutoSize = true;
            this.lblSelectedRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedRecords.Location = new System.Drawing.Point(216, 6);
            this.lblSelectedRecords.Name = "lblSelectedRecords";
            this.lblSelectedRecords.Size = new System.Drawing.Size(92, 13);
            this.lblSelectedRecords.TabIndex = 69;
            this.lblSelectedRecords.Text = "Selected Records";
            this.lblSelectedRecords.Visible = false;
            // 
            // pnlPageHeader
            // 
            this.pnlPageHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPageHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(65)))), ((int)(((byte)(82)))));
            this.pnlPageHeader.Controls.Add(this.pbPageIcon);
            this.pnlPageHeader.Controls.Add(this.lblPageHeader);
            this.pnlPageHeader.Location = new System.Drawing.Point(4, 4);
            this.pnlPageHeader.Name = "pnlPageHeader";
            this.pnlPageHeader.Size = new System.Drawing.Size(958, 24);
            this.pnlPageHeader.TabIndex = 14;
            // 
            // pbPageIcon
            // 
            this.pbPageIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbPageIcon.Image = global::BradaNex.Properties.Resources.searchrank_small;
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
            this.lblPageHeader.Size = new System.Drawing.Size(70, 13);
            this.lblPageHeader.TabIndex = 12;
            this.lblPageHeader.Text = "Search Rank";
            // 
            // dgvSearchResult
            // 
            this.dgvSearchResult.AllowUserToAddRows = false;
            this.dgvSearchResult.AllowUserToDeleteRows = false;
            this.dgvSearchResult.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvSearchResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSearchResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSearchResult.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvSearchResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index,
            this.SearchEngine,
            this.Querystring,
            this.Keyword,
            this.KeywordID,
            this.SearchEngineID,
            this.Rank,
            this.SearchEngineURL});
            this.dgvSearchResult.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchResult.Name = "dgvSearchResult";
            this.dgvSearchResult.ReadOnly = true;
            this.dgvSearchResult.RowHeadersVisible = false;
            this.dgvSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchResult.Size = new System.Drawing.Size(955, 446);
            this.dgvSearchResult.TabIndex = 24;
            this.dgvSearchResult.SelectionChanged += new System.EventHandler(this.dgvSearchResult_SelectionChanged);
            this.dgvSearchResult.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvSearchResult_SortCompare);
            // 
            // index
            // 
            dataGridViewCellStyle3.NullValue = null;
            this.index.DefaultCellStyle = dataGridViewCellStyle3;
            this.index.FillWeight = 26.68744F;
            this.index.HeaderText = "Sr No.";
            this.index.Name = "index";
            this.index.ReadOnly = true;
            // 
            // SearchEngine
            // 
            this.SearchEngine.FillWeight = 166.3517F;
            this.SearchEngine.HeaderText = "Search Engine";
            this.SearchEngine.Name = "SearchEngine";
            this.SearchEngine.ReadOnly = true;
            // 
            // Querystring
            // 
            this.Querystring.HeaderText = "Querystring";
            this.Querystring.Name = "Querystring";
            this.Querystring.ReadOnly = true;
            this.Querystring.Visible = false;
            // 
            // Keyword
            // 
            this.Keyword.FillWeight = 166.3517F;
            this.Keyword.HeaderText = "Keyword";
            this.Keyword.Name = "Keyword";
            this.Keyword.ReadOnly = true;
            // 
            // KeywordID
            // 
            this.KeywordID.HeaderText = "Keyword ID";
            this.KeywordID.Name = "KeywordID";
            this.KeywordID.ReadOnly = true;
            this.KeywordID.Visible = false;
            // 
            // SearchEngineID
            // 
            this.SearchEngineID.HeaderText = "Search Engine ID";
            this.SearchEngineID.Name = "SearchEngineID";
            this.SearchEngineID.ReadOnly = true;
            this.SearchEngineID.Visible = false;
            // 
            // Rank
            // 
            this.Rank.FillWeight = 40.60914F;
            this.Rank.HeaderText = "Rank";
            this.Rank.Name = "Rank";
            this.Rank.ReadOnly = true;
            // 
            // SearchEngineURL
            // 
            this.SearchEngineURL.HeaderText = "Search Engine URL";
            this.SearchEngineURL.Name = "SearchEngineURL";
            this.SearchEngineURL.ReadOnly = true;
            this.SearchEngineURL.Visible = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.Controls.Add(this.lblProjectName);
            this.pnlHeader.Controls.Add(this.btnStop);
            this.pnlHeader.Controls.Add(this.btnResume);
            this.pnlHeader.Controls.Add(this.btnFetchResult);
            this.pnlHeader.Controls.Add(this.btnPause);
            this.pnlHeader.Location = new System.Drawing.Point(0, 29);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(958, 35);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Image = global::BradaNex.Properties.Resources.stop_btn;
            this.btnStop.Location = new System.Drawing.Point(180, 4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(49, 29);
            this.btnStop.TabIndex = 3;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnResume
            // 
            this.btnResume.BackColor = System.Drawing.Color.Transparent;
            this.btnResume.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnResume.FlatAppearance.BorderSize = 0;
            this.btnResume.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnResume.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnResume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResume.Image = global::BradaNex.Properties.Resources.resume_btn;
            this.btnResume.Location = new System.Drawing.Point(116, 4);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(65, 29);
            this.btnResume.TabIndex = 2;
            this.btnResume.UseVisualStyleBackColor = false;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnFetchResult
            // 
            this.btnFetchResult.BackColor = System.Drawing.Color.Transparent;
            this.btnFetchResult.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnFetchResult.FlatAppearance.BorderSize = 0;
            this.btnFetchResult.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFetchResult.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFetchResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFetchResult.Image = global::BradaNex.Properties.Resources.start_btn;
            this.btnFetchResult.Location = new System.Drawing.Point(12, 4);
            this.btnFetchResult.Name = "btnFetchResult";
            this.btnFetchResult.Size = new System.Drawing.Size(52, 29);
            this.btnFetchResult.TabIndex = 0;
            this.btnFetchResult.UseVisualStyleBackColor = false;
            this.btnFetchResult.Click += new System.EventHandler(this.btnFetchResult_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnPause.FlatAppearance.BorderSize = 0;
            this.btnPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.Image = global::BradaNex.Properties.Resources.pause_btn;
            this.btnPause.Location = new System.Drawing.Point(56, 4);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(66, 29);
            this.btnPause.TabIndex = 1;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGridContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGridContainer.Controls.Add(this.dgvSearchResult);
            this.pnlGridContainer.Location = new System.Drawing.Point(4, 70);
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Size = new System.Drawing.Size(958, 449);
            this.pnlGridContainer.TabIndex = 76;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(235, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(71, 13);
            this.lblProjectName.TabIndex = 5;
            this.lblProjectName.Text = "Project Name";
            // 
            // frmHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(966, 551);
            this.ControlBox = false;
            this.Controls.Add(this.pnlGridContainer);
            this.Controls.Add(this.pnlRecordCount);
            this.Controls.Add(this.pnlPageHeader);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmHome_Load);
            this.pnlRecordCount.ResumeLayout(false);
            this.pnlRecordCount.PerformLayout();
            this.pnlPageHeader.ResumeLayout(false);
            this.pnlPageHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPageIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlGridContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Button btnFetchResult;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.DataGridView dgvSearchResult;
        private System.Windows.Forms.Panel pnlPageHeader;
        private System.Windows.Forms.Label lblPageHeader;
        private System.Windows.Forms.PictureBox pbPageIcon;
        private System.Windows.Forms.Panel pnlRecordCount;
        private System.Windows.Forms.Label lblNoRecords;
        private System.Windows.Forms.Label lblSelectedRecords;
        private System.Windows.Forms.DataGridViewTextBoxColumn index;
        private System.Windows.Forms.DataGridViewTextBoxColumn SearchEngine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Querystring;
        private System.Windows.Forms.DataGridViewTextBoxColumn Keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SearchEngineID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rank;
        private System.Windows.Forms.DataGridViewTextBoxColumn SearchEngineURL;
        private System.Windows.Forms.Panel pnlGridContainer;
        private System.Windows.Forms.Label lblProjectName;
    }
}
