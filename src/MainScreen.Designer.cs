namespace VideoConverter
{
    partial class MainScreen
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
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.grbFileList = new System.Windows.Forms.GroupBox();
            this.btnOutputFolderBrowse = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.lstFileList = new System.Windows.Forms.ListView();
            this.chInputFiles = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chOutputFiles = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmbOutputFormat = new System.Windows.Forms.ComboBox();
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.lblOutputFormat = new System.Windows.Forms.Label();
            this.btnRemoveFiles = new System.Windows.Forms.Button();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.tmrFileIndicator = new System.Windows.Forms.Timer(this.components);
            this.prbStatus = new VideoConverter.CustomProgressBar();
            this.btnCheckForUpdate = new System.Windows.Forms.Button();
            this.grbFileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrProgress
            // 
            this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(897, 287);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(816, 287);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 10;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(735, 287);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 9;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // grbFileList
            // 
            this.grbFileList.Controls.Add(this.btnOutputFolderBrowse);
            this.grbFileList.Controls.Add(this.txtOutputFolder);
            this.grbFileList.Controls.Add(this.lstFileList);
            this.grbFileList.Controls.Add(this.cmbOutputFormat);
            this.grbFileList.Controls.Add(this.lblOutputFolder);
            this.grbFileList.Controls.Add(this.lblOutputFormat);
            this.grbFileList.Controls.Add(this.btnRemoveFiles);
            this.grbFileList.Controls.Add(this.btnAddFiles);
            this.grbFileList.Location = new System.Drawing.Point(13, 13);
            this.grbFileList.Name = "grbFileList";
            this.grbFileList.Size = new System.Drawing.Size(959, 236);
            this.grbFileList.TabIndex = 12;
            this.grbFileList.TabStop = false;
            this.grbFileList.Text = "File List";
            // 
            // btnOutputFolderBrowse
            // 
            this.btnOutputFolderBrowse.Location = new System.Drawing.Point(889, 207);
            this.btnOutputFolderBrowse.Name = "btnOutputFolderBrowse";
            this.btnOutputFolderBrowse.Size = new System.Drawing.Size(65, 23);
            this.btnOutputFolderBrowse.TabIndex = 17;
            this.btnOutputFolderBrowse.Text = "Browse";
            this.btnOutputFolderBrowse.UseVisualStyleBackColor = true;
            this.btnOutputFolderBrowse.Click += new System.EventHandler(this.btnOutputFolderBrowse_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(132, 207);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(751, 21);
            this.txtOutputFolder.TabIndex = 16;
            // 
            // lstFileList
            // 
            this.lstFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chInputFiles,
            this.chOutputFiles,
            this.chStatus});
            this.lstFileList.FullRowSelect = true;
            this.lstFileList.Location = new System.Drawing.Point(6, 20);
            this.lstFileList.MultiSelect = false;
            this.lstFileList.Name = "lstFileList";
            this.lstFileList.Size = new System.Drawing.Size(947, 147);
            this.lstFileList.TabIndex = 15;
            this.lstFileList.UseCompatibleStateImageBehavior = false;
            this.lstFileList.View = System.Windows.Forms.View.Details;
            // 
            // chInputFiles
            // 
            this.chInputFiles.Text = "Input Files";
            this.chInputFiles.Width = 430;
            // 
            // chOutputFiles
            // 
            this.chOutputFiles.Text = "Output Files";
            this.chOutputFiles.Width = 430;
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            this.chStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbOutputFormat
            // 
            this.cmbOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFormat.FormattingEnabled = true;
            this.cmbOutputFormat.Location = new System.Drawing.Point(600, 179);
            this.cmbOutputFormat.Name = "cmbOutputFormat";
            this.cmbOutputFormat.Size = new System.Drawing.Size(158, 20);
            this.cmbOutputFormat.TabIndex = 14;
            this.cmbOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cmbOutputFormat_SelectedIndexChanged);
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.AutoSize = true;
            this.lblOutputFolder.Location = new System.Drawing.Point(19, 212);
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Size = new System.Drawing.Size(107, 12);
            this.lblOutputFolder.TabIndex = 13;
            this.lblOutputFolder.Text = "Output Directory : ";
            this.lblOutputFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOutputFormat
            // 
            this.lblOutputFormat.AutoSize = true;
            this.lblOutputFormat.Location = new System.Drawing.Point(489, 183);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new System.Drawing.Size(96, 12);
            this.lblOutputFormat.TabIndex = 13;
            this.lblOutputFormat.Text = "Output Format : ";
            this.lblOutputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRemoveFiles
            // 
            this.btnRemoveFiles.Location = new System.Drawing.Point(870, 176);
            this.btnRemoveFiles.Name = "btnRemoveFiles";
            this.btnRemoveFiles.Size = new System.Drawing.Size(83, 23);
            this.btnRemoveFiles.TabIndex = 1;
            this.btnRemoveFiles.Text = "Remove File";
            this.btnRemoveFiles.UseVisualStyleBackColor = true;
            this.btnRemoveFiles.Click += new System.EventHandler(this.btnRemoveFiles_Click);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(781, 176);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(83, 23);
            this.btnAddFiles.TabIndex = 1;
            this.btnAddFiles.Text = "Add File(s)";
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // tmrFileIndicator
            // 
            this.tmrFileIndicator.Tick += new System.EventHandler(this.tmrFileIndicator_Tick);
            // 
            // prbStatus
            // 
            this.prbStatus.CustomText = null;
            this.prbStatus.DisplayStyle = VideoConverter.ProgressBarDisplayText.Percentage;
            this.prbStatus.Location = new System.Drawing.Point(13, 256);
            this.prbStatus.Name = "prbStatus";
            this.prbStatus.Size = new System.Drawing.Size(959, 23);
            this.prbStatus.TabIndex = 13;
            // 
            // btnCheckForUpdate
            // 
            this.btnCheckForUpdate.Location = new System.Drawing.Point(13, 287);
            this.btnCheckForUpdate.Name = "btnCheckForUpdate";
            this.btnCheckForUpdate.Size = new System.Drawing.Size(127, 23);
            this.btnCheckForUpdate.TabIndex = 14;
            this.btnCheckForUpdate.Text = "Check for Update";
            this.btnCheckForUpdate.UseVisualStyleBackColor = true;
            this.btnCheckForUpdate.Click += new System.EventHandler(this.btnCheckForUpdate_Click);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(984, 322);
            this.Controls.Add(this.btnCheckForUpdate);
            this.Controls.Add(this.prbStatus);
            this.Controls.Add(this.grbFileList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnConvert);
            this.MaximizeBox = false;
            this.Name = "MainScreen";
            this.Text = "RenraTra";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainScreen_FormClosed);
            this.Load += new System.EventHandler(this.MainScreen_Load);
            this.grbFileList.ResumeLayout(false);
            this.grbFileList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrProgress;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.GroupBox grbFileList;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnRemoveFiles;
        private System.Windows.Forms.ComboBox cmbOutputFormat;
        private System.Windows.Forms.Label lblOutputFormat;
        private System.Windows.Forms.ListView lstFileList;
        private System.Windows.Forms.ColumnHeader chInputFiles;
        private System.Windows.Forms.ColumnHeader chOutputFiles;
        private System.Windows.Forms.ColumnHeader chStatus;
        private System.Windows.Forms.Button btnOutputFolderBrowse;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label lblOutputFolder;
        private System.Windows.Forms.Timer tmrFileIndicator;
        public CustomProgressBar prbStatus;
        private System.Windows.Forms.Button btnCheckForUpdate;
    }
}
