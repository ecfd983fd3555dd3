/*
 * Form for adding or editing one search engine record: a name, an icon image, a parser type, a
 * domain and a querystring. Changing the parser type, domain or querystring rebuilds a preview URL
 * in lblUrlGenerated. The static clsSearchEngine.SID decides the mode: when it is set at load the
 * record is fetched and the form is filled, and saving passes the same ID back. On save the fields
 * are validated, a chosen icon is copied into the clsAppConfig.SearchEngineIcon folder and resized
 * to 16x16, and the record goes to SearchEngineAddEdit. Save and cancel both set
 * clsGeneral.isCancelEditing, clear SID and close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BradaNex.Properties;

namespace BradaNex
{
    public class frmAddSearchEngine : GradientForms.BaseFormGradient
    {
        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboDomain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.ComboBox cboParserType;
        private System.Windows.Forms.Label lblParserType;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtIcon;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label lblSearchEngineName;
        private System.Windows.Forms.OpenFileDialog ofdIcon;
        private System.Windows.Forms.ErrorProvider errorSearchEngine;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Label lblUrlGenerated;

        /// <summary>
        /// components owns errorSearchEngine, which is created with this container in
        /// InitializeComponent, so disposing it here releases the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ofdIcon = new System.Windows.Forms.OpenFileDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cboDomain = new System.Windows.Forms.ComboBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.cboParserType = new System.Windows.Forms.ComboBox();
            this.lblParserType = new System.Windows.Forms.Label();
            this.txtIcon = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblSearchEngineName = new System.Windows.Forms.Label();
            this.errorSearchEngine = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.lblUrlGenerated = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSearchEngine)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofdIcon
            // 
            this.ofdIcon.Title = "Search Engine Icon";
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = Resources.save_btn;
            this.btnSave.Location = new System.Drawing.Point(144, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(49, 29);
            this.btnSave.TabIndex = 5;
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
            this.btnCancel.Image = Resources.cancel_btn;
            this.btnCancel.Location = new System.Drawing.Point(211, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Image = Resources.browse_btn;
            this.btnBrowse.Location = new System.Drawing.Point(340, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(71, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cboDomain
            // 
            this.cboDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDomain.FormattingEnabled = true;
            this.cboDomain.Location = new System.Drawing.Point(146, 107);
            this.cboDomain.Name = "cboDomain";
            this.cboDomain.Size = new System.Drawing.Size(154, 21);
            this.cboDomain.TabIndex = 3;
            this.cboDomain.SelectedIndexChanged += new System.EventHandler(this.cboDomain_SelectedIndexChanged);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(417, 47);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(16, 16);
            this.pbIcon.TabIndex = 28;
            this.pbIcon.TabStop = false;
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new System.Drawing.Point(54, 111);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(46, 13);
            this.lblDomain.TabIndex = 29;
            this.lblDomain.Text = "Domain:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(146, 160);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(154, 20);
            this.txtUrl.TabIndex = 4;
            this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_TextChanged);
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new System.Drawing.Point(54, 164);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(63, 13);
            this.lblURL.TabIndex = 27;
            this.lblURL.Text = "Querystring:";
            // 
            // cboParserType
            // 
            this.cboParserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParserType.FormattingEnabled = true;
            this.cboParserType.Location = new System.Drawing.Point(146, 77);
            this.cboParserType.Name = "cboParserType";
            this.cboParserType.Size = new System.Drawing.Size(154, 21);
            this.cboParserType.TabIndex = 2;
            this.cboParserType.SelectedIndexChanged += new System.EventHandler(this.cboParserType_SelectedIndexChanged);
            // 
            // lblParserType
            // 
            this.lblParserType.AutoSize = true;
            this.lblParserType.Location = new System.Drawing.Point(54, 81);
            this.lblParserType.Name = "lblParserType";
            this.lblParserType.Size = new System.Drawing.Size(67, 13);
            this.lblParserType.TabIndex = 24;
            this.lblParserType.Text = "Parser Type:";
            // 
            // txtIcon
            // 
            this.txtIcon.BackColor = System.Drawing.Color.White;
            this.txtIcon.Location = new System.Drawing.Point(146, 46);
            this.txtIcon.Name = "txtIcon";
            this.txtIcon.ReadOnly = true;
            this.txtIcon.Size = new System.Drawing.Size(197, 20);
            this.txtIcon.TabIndex = 7;
            this.txtIcon.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(146, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(154, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(54, 50);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(31, 13);
            this.lblIcon.TabIndex = 19;
            this.lblIcon.Text = "Icon:";
            // 
            // lblSearchEngineName
            // 
            this.lblSearchEngineName.AutoSize = true;
            this.lblSearchEngineName.Location = new System.Drawing.Point(54, 17);
            this.lblSearchEngineName.Name = "lblSearchEngineName";
            this.lblSearchEngineName.Size = new System.Drawing.Size(38, 13);
            this.lblSearchEngineName.TabIndex = 17;
            this.lblSearchEngineName.Text = "Name:";
            // 
            // errorSearchEngine
            // 
            this.errorSearchEngine.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorSearchEngine.ContainerControl = this;
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.lblUrlGenerated);
            this.pnlContainer.Controls.Add(this.btnBrowse);
            this.pnlContainer.Controls.Add(this.btnCancel);
            this.pnlContainer.Controls.Add(this.btnSave);
            this.pnlContainer.Controls.Add(this.cboDomain);
            this.pnlContainer.Controls.Add(this.txtName);
            this.pnlContainer.Controls.Add(this.pbIcon);
            this.pnlContainer.Controls.Add(this.lblSearchEngineName);
            this.pnlContainer.Controls.Add(this.lblIcon);
            this.pnlContainer.Controls.Add(this.lblDomain);
            this.pnlContainer.Controls.Add(this.txtIcon);
            this.pnlContainer.Controls.Add(this.txtUrl);
            this.pnlContainer.Controls.Add(this.lblParserType);
            this.pnlContainer.Controls.Add(this.lblURL);
            this.pnlContainer.Controls.Add(this.cboParserType);
            this.pnlContainer.Location = new System.Drawing.Point(7, 7);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(495, 223);
            this.pnlContainer.TabIndex = 2;
            // 
            // lblUrlGenerated
            // 
            this.lblUrlGenerated.AutoSize = true;
            this.lblUrlGenerated.Location = new System.Drawing.Point(147, 137);
            this.lblUrlGenerated.Name = "lblUrlGenerated";
            this.lblUrlGenerated.Size = new System.Drawing.Size(0, 13);
            this.lblUrlGenerated.TabIndex = 30;
            // 
            // frmAddSearchEngine
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(509, 238);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddSearchEngine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Search Engine";
            this.Load += new System.EventHandler(this.frmAddSearchEngine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSearchEngine)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor

        public frmAddSearchEngine()
        {
            InitializeComponent();
            // Each filter entry pairs a description with one extension pattern, so the dialog
            // offers five separate types and shows only one type at a time.
            ofdIcon.Filter = "JPG Files|*.jpg|JPEG Files|*.jpeg|Bitmap|*.bmp|PNG|*.png|ICON|*.ico";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds only the icon's file name. The folder comes from clsAppConfig.SearchEngineIcon
        /// wherever the full path is needed.
        /// </summary>
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }

        /// <summary>
        /// Set from a loaded record so that BindParserDomains can reselect the same domain after it
        /// rebinds the list.
        /// </summary>
        public string Domain
        {
            get { return _Domain; }
            set { _Domain = value; }
        }

        #endregion

        #region Public/Private Methods

        private void BindParserType()
        {
            // Index 0 is a placeholder. CheckValidation and SetURL treat index 0 as "no parser
            // chosen", and the enum names follow from index 1.
            cboParserType.Items.Insert(0, "Select Parser Type");
            foreach (int c in Enum.GetValues(typeof(clsEnum.ParserType)))
            {
                cboParserType.Items.Add(Enum.GetName(typeof(clsEnum.ParserType), c));
            }
            cboParserType.SelectedIndex = 0;
        }

        private void BindParserDomains()
        {
            // The match ignores case. Only a "google" parser type gets a domain list. Every other
            // type gets a single placeholder entry.
            if (cboParserType.SelectedItem != null && cboParserType.SelectedItem.ToString().ToLower() == "google")
            {
                cboDomain.ValueMember = "strDomain";
                cboDomain.DisplayMember = "strDomain";
                DataTable dtbl = clsGeneral.GetGoogleDomains();
                // Both ValueMember and DisplayMember are set before DataSource, so SelectedValue
                // returns the strDomain text that SetURL and btnSave read.
                cboDomain.DataSource = dtbl; ;
                if (!string.IsNullOrEmpty(Domain)) cboDomain.SelectedValue = Domain;
            }
            else
            {
                // DataSource must be cleared before Items is touched, because WinForms will not
                // let a bound ComboBox's Items collection be changed.
                cboDomain.DataSource = null;
                cboDomain.Items.Clear();
                cboDomain.Items.Insert(0, "Please Select");
                cboDomain.SelectedIndex= 0;
            }
        }

        private void ResetControls()
        {
            txtIcon.Text = string.Empty;
            txtName.Text = string.Empty;
            txtUrl.Text = string.Empty;
            cboParserType.SelectedIndex = 0;
            cboDomain.SelectedIndex = 0;
            lblUrlGenerated.Text = string.Empty;
            pbIcon.Visible = false;
            IconName = string.Empty;
            // Clearing the shared SID means the next time this form is opened it starts in add
            // mode, not edit mode.
            clsSearchEngine.SID = null;
        }

        private void FetchSearchEngineDetails()
        {
            clsSearchEngine objSearchEngine = new clsSearchEngine();
            if (clsSearchEngine.SID != null)
                objSearchEngine.SearchEngineID = clsSearchEngine.SID;

            DataTable dtbl = new DataTable();
            dtbl = objSearchEngine.SearchEngineList();
            // Only the first row is used. If no row comes back, the form stays blank, as in add
            // mode.
            if (dtbl.Rows.Count > 0)
            {
                pbIcon.Visible = true;
                txtName.Text = Convert.ToString(dtbl.Rows[0]["strName"]);
                txtUrl.Text = Convert.ToString(dtbl.Rows[0]["strQuerystring"]);
                // Keeping the stored icon name means a save with no newly browsed file writes the
                // existing icon back unchanged.
                IconName = Convert.ToString(dtbl.Rows[0]["strIcon"]);
                // The stored URL has single ampersands. They are doubled back to the display form
                // that SetURL produces.
                lblUrlGenerated.Text = Convert.ToString(dtbl.Rows[0]["strUrl"]).Replace("&&","&");
                if (System.IO.File.Exists(clsAppConfig.SearchEngineIcon + Convert.ToString(dtbl.Rows[0]["strIcon"])))
                {
                    pbIcon.ImageLocation = clsAppConfig.SearchEngineIcon + Convert.ToString(dtbl.Rows[0]["strIcon"]);
                }
                else
                    pbIcon.ImageLocation = clsAppConfig.NoImageIcon;
                // Domain is set before the parser type is selected, because that selection fires
                // cboParserType_SelectedIndexChanged and BindParserDomains reads Domain to
                // reselect the entry.
                Domain = Convert.ToString(dtbl.Rows[0]["strDomain"]);
                cboParserType.SelectedText = Enum.GetName(typeof(clsEnum.ParserType), Convert.ToInt16(dtbl.Rows[0]["intParserType"]));
                cboParserType.SelectedItem = Enum.GetName(typeof(clsEnum.ParserType), Convert.ToInt16(dtbl.Rows[0]["intParserType"]));
                cboDomain.SelectedValue = Convert.ToString(dtbl.Rows[0]["strDomain"]);
                txtName.Focus();
            }
        }

        private bool CheckValidation()
        {
            bool blnReturn = true;
            // Each error is cleared before its check, so a field the user has fixed loses its
            // marker. Both checks always run, so both errors can show at once.
            errorSearchEngine.SetError(cboParserType, string.Empty);
            int count = CountStringOccurrences(txtUrl.Text, "keyword");

            if (cboParserType.SelectedIndex == 0)
            {
                errorSearchEngine.SetError(cboParserType, "Please select Parser Type.");
                blnReturn = false;
            }

            errorSearchEngine.SetError(txtName, string.Empty);
            if (txtName.Text.Trim().Length == 0)
            {
                errorSearchEngine.SetError(txtName, "Please enter Search Engine name.");
                blnReturn = false;
            }

            return blnReturn;
        }

        public static int CountStringOccurrences(string text, string pattern)
        {
            // Loop through all instances of the string 'pattern'.
            int count = 0;
            int i = 0;
            // The search resumes after the end of each match, so matches do not overlap. For
            // example, "aaaa" with "aa" gives 2, not 3.
            while ((i = text.IndexOf(pattern, i)) != -1)
            {
                i += pattern.Length;
                count++;
            }
            return count;
        }

        public static bool IsUrl(string Url)
        {
            string pattern = @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);
            if (reg.IsMatch(Url)) return true;
            else return false;
        }

        #endregion

        #region Variable

        /// <summary>
        /// "keyword" is left literally in the URL, and %%GL%% is a token that SetURL replaces. The
        /// doubled ampersand shows as a single "&amp;" in a Label, because a lone "&amp;" is read
        /// as a mnemonic prefix.
        /// </summary>
        private const string GoogleDefaultURL = "/search?q=keyword&&gl=%%GL%%";
        private string _IconName;
        private string _Domain;
        #endregion

        #region Control Method

        private void SetURL()
        {
            if (cboParserType.SelectedItem == null || cboParserType.SelectedIndex == 0)
                lblUrlGenerated.Text = string.Empty;
            else
            {
                switch (cboParserType.SelectedItem.ToString().ToLower())
                {
                    case "google":
                        if (cboDomain.SelectedValue != null)
                        {
                            string domain = cboDomain.SelectedValue.ToString();
                            if (domain.EndsWith("google.com"))
                                lblUrlGenerated.Text = domain + GoogleDefaultURL.Replace("%%GL%%", "us") + txtUrl.Text.Trim().Replace("&", "&&");
                            else
                                lblUrlGenerated.Text = domain + GoogleDefaultURL.Replace("&&gl=%%GL%%", "") + txtUrl.Text.Trim().Replace("&", "&&");
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                Type enumtype = typeof(clsEnum.ParserType);
                string _parsertype = cboParserType.SelectedItem.ToString();
                // Validation has already rejected index 0, so the selected item is an enum name
                // that Enum.Parse accepts.
                clsEnum.ParserType _Type = (clsEnum.ParserType)Enum.Parse(enumtype, _parsertype);
                // txtIcon is read-only and is filled only by btnBrowse_Click, so a non-empty path
                // means the user picked a new file in this session.
                if (txtIcon.Text != string.Empty)
                {
                    string fileName = string.Empty;
                    string destFile = string.Empty;
                    if (clsSearchEngine.SID == null || txtIcon.Text.Trim() != string.Empty)
                    {
                        fileName = ofdIcon.SafeFileName;
                        destFile = clsAppConfig.SearchEngineIcon + fileName;
                        // On a name clash, the current tick count is put before the extension. For
                        // example, "logo.png" becomes "logo<ticks>.png", so an existing icon is
                        // never overwritten.
                        if (System.IO.File.Exists(destFile))
                        {
                            fileName = System.IO.Path.GetFileNameWithoutExtension(txtIcon.Text);
                            fileName += DateTime.Now.Ticks.ToString();
                            fileName += System.IO.Path.GetExtension(txtIcon.Text);
                            destFile = clsAppConfig.SearchEngineIcon + fileName;
                        }

                        System.IO.File.Copy(txtIcon.Text.Trim(), destFile);
                        clsImageResize.ResizeImage(destFile, 16, 16);
                        IconName = fileName;
                    }
                }
                clsSearchEngine objSearchEngine = new clsSearchEngine();
                if (clsSearchEngine.SID != null)
                    objSearchEngine.SearchEngineID = clsSearchEngine.SID;

                objSearchEngine.Icon = IconName;
                objSearchEngine.ParserType = Convert.ToInt16(_Type);
                objSearchEngine.Domain = Convert.ToString(cboDomain.SelectedValue);
                objSearchEngine.SearchEngineName = clsGeneral.ReplaceSpecialCharacter(txtName.Text.Trim());
                // The doubled display ampersands are collapsed back, so the stored URL is
                // "...q=keyword&gl=us&hl=en".
                objSearchEngine.URL = lblUrlGenerated.Text.Trim().Replace("&&","&"); ;
                objSearchEngine.Querystring = clsGeneral.ReplaceSpecialCharacter(txtUrl.Text.Trim());
                // A positive return is treated as success. Any other value keeps the form open
                // with the user's input intact.
                if (objSearchEngine.SearchEngineAddEdit() > 0)
                {
                    clsGeneral.isCancelEditing = false;
                    ResetControls();
                    Close();
                }
                else
                    MessageBox.Show("There was some Techinical issue while saving your Record.", "Technical Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Escape comes through here too
            // and clears SID in the same way.
            clsGeneral.isCancelEditing = true;
            ResetControls();
            Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DialogResult result = ofdIcon.ShowDialog();
            // The icon path changes only when the user confirms a file. A cancelled dialog keeps
            // the earlier choice.
            if (result != DialogResult.Cancel)
            {
                txtIcon.Text = ofdIcon.FileName;
            }
        }

        private void cboParserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Domains are rebound before SetURL, because SetURL reads cboDomain.SelectedValue from
            // the newly bound list.
            BindParserDomains();
            SetURL();
            if (cboParserType.SelectedIndex > 0)
            {
                errorSearchEngine.SetError(cboParserType, string.Empty);
            }
        }
		#endregion
        
        private void cboDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetURL();
        }

        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            SetURL();
        }

        private void frmAddSearchEngine_Load(object sender, EventArgs e)
        {
            // Parser types are bound before domains because BindParserDomains reads the selected
            // parser type.
            BindParserType();
            BindParserDomains();
            // A non-null shared SID puts the form in edit mode.
            if (clsSearchEngine.SID != null)
            {
                FetchSearchEngineDetails();
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // This only clears the marker once text is present. An emptied name is flagged again
            // only when CheckValidation runs on save.
            if (txtName.Text.Length > 0)
            {
                errorSearchEngine.SetError(txtName, string.Empty);
            }
        }
    }
}
