namespace Internet_UpdateOrgin
{
    partial class FrmUpdate
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.DgRequireFiles = new System.Windows.Forms.DataGridView();
            this.statusDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requireFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LblFilesCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LblSuccess = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LblError = new System.Windows.Forms.Label();
            this.PicFiles = new System.Windows.Forms.PictureBox();
            this.SpContainer = new System.Windows.Forms.SplitContainer();
            this.PicApp = new System.Windows.Forms.PictureBox();
            this.LblAppName = new System.Windows.Forms.Label();
            this.PbDownloadStatus = new System.Windows.Forms.ProgressBar();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.DgProgrammes = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadItDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.statusDataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.fileDataDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newAppVersionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BtnDownload = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.BtnSettings = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgRequireFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requireFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpContainer)).BeginInit();
            this.SpContainer.Panel1.SuspendLayout();
            this.SpContainer.Panel2.SuspendLayout();
            this.SpContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgProgrammes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAppVersionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 515);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(784, 46);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 467);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(376, 48);
            this.splitter2.TabIndex = 0;
            this.splitter2.TabStop = false;
            // 
            // DgRequireFiles
            // 
            this.DgRequireFiles.AllowUserToAddRows = false;
            this.DgRequireFiles.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.DgRequireFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgRequireFiles.AutoGenerateColumns = false;
            this.DgRequireFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgRequireFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgRequireFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusDataGridViewImageColumn,
            this.Column1,
            this.messageDataGridViewTextBoxColumn});
            this.DgRequireFiles.DataSource = this.requireFileBindingSource;
            this.DgRequireFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgRequireFiles.Location = new System.Drawing.Point(0, 0);
            this.DgRequireFiles.Name = "DgRequireFiles";
            this.DgRequireFiles.ReadOnly = true;
            this.DgRequireFiles.RowHeadersVisible = false;
            this.DgRequireFiles.Size = new System.Drawing.Size(376, 467);
            this.DgRequireFiles.TabIndex = 1;
            // 
            // statusDataGridViewImageColumn
            // 
            this.statusDataGridViewImageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.statusDataGridViewImageColumn.DataPropertyName = "Status";
            this.statusDataGridViewImageColumn.HeaderText = " ";
            this.statusDataGridViewImageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.statusDataGridViewImageColumn.MinimumWidth = 20;
            this.statusDataGridViewImageColumn.Name = "statusDataGridViewImageColumn";
            this.statusDataGridViewImageColumn.ReadOnly = true;
            this.statusDataGridViewImageColumn.Width = 20;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "NameForDisplay";
            this.Column1.HeaderText = "نام فایل";
            this.Column1.MinimumWidth = 100;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // messageDataGridViewTextBoxColumn
            // 
            this.messageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
            this.messageDataGridViewTextBoxColumn.HeaderText = "وضعیت";
            this.messageDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
            this.messageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // requireFileBindingSource
            // 
            this.requireFileBindingSource.DataSource = typeof(Internet_UpdateOrgin.Classes.RequireFile);
            // 
            // LblFilesCount
            // 
            this.LblFilesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblFilesCount.Location = new System.Drawing.Point(213, 476);
            this.LblFilesCount.Name = "LblFilesCount";
            this.LblFilesCount.Size = new System.Drawing.Size(160, 23);
            this.LblFilesCount.TabIndex = 2;
            this.LblFilesCount.Text = "تعداد";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 476);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "موفق:";
            // 
            // LblSuccess
            // 
            this.LblSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblSuccess.Location = new System.Drawing.Point(115, 476);
            this.LblSuccess.Name = "LblSuccess";
            this.LblSuccess.Size = new System.Drawing.Size(43, 16);
            this.LblSuccess.TabIndex = 4;
            this.LblSuccess.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(74, 476);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "خطا:";
            // 
            // LblError
            // 
            this.LblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblError.Location = new System.Drawing.Point(25, 476);
            this.LblError.Name = "LblError";
            this.LblError.Size = new System.Drawing.Size(43, 16);
            this.LblError.TabIndex = 6;
            this.LblError.Text = "0";
            // 
            // PicFiles
            // 
            this.PicFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicFiles.Image = global::Internet_UpdateOrgin.Properties.Resources.ajax_loader;
            this.PicFiles.Location = new System.Drawing.Point(43, 164);
            this.PicFiles.Name = "PicFiles";
            this.PicFiles.Size = new System.Drawing.Size(34, 34);
            this.PicFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicFiles.TabIndex = 7;
            this.PicFiles.TabStop = false;
            // 
            // SpContainer
            // 
            this.SpContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SpContainer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SpContainer.Location = new System.Drawing.Point(5, 0);
            this.SpContainer.Name = "SpContainer";
            // 
            // SpContainer.Panel1
            // 
            this.SpContainer.Panel1.Controls.Add(this.PicApp);
            this.SpContainer.Panel1.Controls.Add(this.LblAppName);
            this.SpContainer.Panel1.Controls.Add(this.PbDownloadStatus);
            this.SpContainer.Panel1.Controls.Add(this.splitter3);
            this.SpContainer.Panel1.Controls.Add(this.DgProgrammes);
            this.SpContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // SpContainer.Panel2
            // 
            this.SpContainer.Panel2.Controls.Add(this.PicFiles);
            this.SpContainer.Panel2.Controls.Add(this.LblError);
            this.SpContainer.Panel2.Controls.Add(this.label3);
            this.SpContainer.Panel2.Controls.Add(this.LblSuccess);
            this.SpContainer.Panel2.Controls.Add(this.label2);
            this.SpContainer.Panel2.Controls.Add(this.LblFilesCount);
            this.SpContainer.Panel2.Controls.Add(this.DgRequireFiles);
            this.SpContainer.Panel2.Controls.Add(this.splitter2);
            this.SpContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SpContainer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SpContainer.Size = new System.Drawing.Size(770, 515);
            this.SpContainer.SplitterDistance = 390;
            this.SpContainer.TabIndex = 1;
            this.SpContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SpContainer_SplitterMoved);
            // 
            // PicApp
            // 
            this.PicApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicApp.Image = global::Internet_UpdateOrgin.Properties.Resources.ajax_loader;
            this.PicApp.Location = new System.Drawing.Point(628, 181);
            this.PicApp.Name = "PicApp";
            this.PicApp.Size = new System.Drawing.Size(34, 34);
            this.PicApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicApp.TabIndex = 8;
            this.PicApp.TabStop = false;
            // 
            // LblAppName
            // 
            this.LblAppName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblAppName.Location = new System.Drawing.Point(276, 476);
            this.LblAppName.Name = "LblAppName";
            this.LblAppName.Size = new System.Drawing.Size(111, 23);
            this.LblAppName.TabIndex = 3;
            this.LblAppName.Text = "      ";
            // 
            // PbDownloadStatus
            // 
            this.PbDownloadStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PbDownloadStatus.Location = new System.Drawing.Point(3, 476);
            this.PbDownloadStatus.Name = "PbDownloadStatus";
            this.PbDownloadStatus.Size = new System.Drawing.Size(267, 23);
            this.PbDownloadStatus.TabIndex = 2;
            // 
            // splitter3
            // 
            this.splitter3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 467);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(390, 48);
            this.splitter3.TabIndex = 1;
            this.splitter3.TabStop = false;
            // 
            // DgProgrammes
            // 
            this.DgProgrammes.AllowUserToAddRows = false;
            this.DgProgrammes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.DgProgrammes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DgProgrammes.AutoGenerateColumns = false;
            this.DgProgrammes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgProgrammes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgProgrammes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.versionDataGridViewTextBoxColumn,
            this.messageDataGridViewTextBoxColumn1,
            this.downloadItDataGridViewCheckBoxColumn,
            this.statusDataGridViewImageColumn1,
            this.fileDataDataGridViewTextBoxColumn});
            this.DgProgrammes.DataSource = this.newAppVersionBindingSource;
            this.DgProgrammes.Location = new System.Drawing.Point(0, 0);
            this.DgProgrammes.Name = "DgProgrammes";
            this.DgProgrammes.ReadOnly = true;
            this.DgProgrammes.RowHeadersVisible = false;
            this.DgProgrammes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgProgrammes.ShowCellErrors = false;
            this.DgProgrammes.ShowCellToolTips = false;
            this.DgProgrammes.ShowEditingIcon = false;
            this.DgProgrammes.ShowRowErrors = false;
            this.DgProgrammes.Size = new System.Drawing.Size(390, 515);
            this.DgProgrammes.TabIndex = 0;
            this.DgProgrammes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgProgrammes_CellClick);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.FillWeight = 104.9278F;
            this.nameDataGridViewTextBoxColumn1.HeaderText = "نام";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // versionDataGridViewTextBoxColumn
            // 
            this.versionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.versionDataGridViewTextBoxColumn.DataPropertyName = "Version";
            this.versionDataGridViewTextBoxColumn.FillWeight = 83.06483F;
            this.versionDataGridViewTextBoxColumn.HeaderText = "ورژن";
            this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
            this.versionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // messageDataGridViewTextBoxColumn1
            // 
            this.messageDataGridViewTextBoxColumn1.DataPropertyName = "Message";
            this.messageDataGridViewTextBoxColumn1.FillWeight = 168.0981F;
            this.messageDataGridViewTextBoxColumn1.HeaderText = "پیام";
            this.messageDataGridViewTextBoxColumn1.Name = "messageDataGridViewTextBoxColumn1";
            this.messageDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // downloadItDataGridViewCheckBoxColumn
            // 
            this.downloadItDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.downloadItDataGridViewCheckBoxColumn.DataPropertyName = "DownloadIt";
            this.downloadItDataGridViewCheckBoxColumn.FillWeight = 67.76713F;
            this.downloadItDataGridViewCheckBoxColumn.HeaderText = "دانلود";
            this.downloadItDataGridViewCheckBoxColumn.Name = "downloadItDataGridViewCheckBoxColumn";
            this.downloadItDataGridViewCheckBoxColumn.ReadOnly = true;
            this.downloadItDataGridViewCheckBoxColumn.Width = 44;
            // 
            // statusDataGridViewImageColumn1
            // 
            this.statusDataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.statusDataGridViewImageColumn1.DataPropertyName = "Status";
            this.statusDataGridViewImageColumn1.FillWeight = 76.14214F;
            this.statusDataGridViewImageColumn1.HeaderText = "وضعیت";
            this.statusDataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.statusDataGridViewImageColumn1.Name = "statusDataGridViewImageColumn1";
            this.statusDataGridViewImageColumn1.ReadOnly = true;
            this.statusDataGridViewImageColumn1.Width = 52;
            // 
            // fileDataDataGridViewTextBoxColumn
            // 
            this.fileDataDataGridViewTextBoxColumn.DataPropertyName = "FileData";
            this.fileDataDataGridViewTextBoxColumn.HeaderText = "FileData";
            this.fileDataDataGridViewTextBoxColumn.Name = "fileDataDataGridViewTextBoxColumn";
            this.fileDataDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileDataDataGridViewTextBoxColumn.Visible = false;
            // 
            // newAppVersionBindingSource
            // 
            this.newAppVersionBindingSource.DataSource = typeof(Internet_UpdateOrgin.Classes.NewAppVersion);
            // 
            // BtnDownload
            // 
            this.BtnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDownload.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.BtnDownload.Location = new System.Drawing.Point(682, 524);
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Size = new System.Drawing.Size(90, 30);
            this.BtnDownload.TabIndex = 2;
            this.BtnDownload.Text = "دانلود";
            this.BtnDownload.UseVisualStyleBackColor = true;
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnExit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.BtnExit.Location = new System.Drawing.Point(12, 524);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(99, 30);
            this.BtnExit.TabIndex = 3;
            this.BtnExit.Text = "خروج";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnSettings
            // 
            this.BtnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.BtnSettings.Location = new System.Drawing.Point(612, 524);
            this.BtnSettings.Name = "BtnSettings";
            this.BtnSettings.Size = new System.Drawing.Size(64, 30);
            this.BtnSettings.TabIndex = 4;
            this.BtnSettings.Text = "تنظیمات";
            this.BtnSettings.UseVisualStyleBackColor = true;
            this.BtnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.BtnSettings);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnDownload);
            this.Controls.Add(this.SpContainer);
            this.Controls.Add(this.splitter1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdate";
            this.ShowInTaskbar = false;
            this.Text = "بروزرسانی";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdate_FormClosing_1);
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgRequireFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requireFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFiles)).EndInit();
            this.SpContainer.Panel1.ResumeLayout(false);
            this.SpContainer.Panel2.ResumeLayout(false);
            this.SpContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpContainer)).EndInit();
            this.SpContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgProgrammes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAppVersionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.DataGridView DgRequireFiles;
        private System.Windows.Forms.Label LblFilesCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LblSuccess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblError;
        private System.Windows.Forms.PictureBox PicFiles;
        private System.Windows.Forms.SplitContainer SpContainer;
        private System.Windows.Forms.BindingSource requireFileBindingSource;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.DataGridView DgProgrammes;
        private System.Windows.Forms.Label LblAppName;
        private System.Windows.Forms.ProgressBar PbDownloadStatus;
        private System.Windows.Forms.Button BtnDownload;
        private System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.BindingSource newAppVersionBindingSource;
        private System.Windows.Forms.PictureBox PicApp;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn downloadItDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn statusDataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileDataDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button BtnSettings;
        private System.Windows.Forms.DataGridViewImageColumn statusDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
    }
}
