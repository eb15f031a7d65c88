namespace AldaTor
{
    partial class frmWDatabaseBackupRestore_Simple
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ecDatabase = new System.Windows.Forms.Label();
            this.ecServer = new System.Windows.Forms.Label();
            this.edtDatabase = new System.Windows.Forms.Label();
            this.edtServer = new System.Windows.Forms.Label();
            this.ecPath = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.edtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblBusyIndicator = new System.Windows.Forms.Label();
            this.spinner = new CircularProgress.SpinningProgress.SpinningProgress();
            this.rdoBtnDestroyBackupWithoutWarning = new System.Windows.Forms.RadioButton();
            this.rdoBtnSafety = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ResourceStrings.gif16x_cancel_blue_001;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(9, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = " &Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::ResourceStrings.z_go2;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(346, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "     &OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ecDatabase
            // 
            this.ecDatabase.AutoSize = true;
            this.ecDatabase.Location = new System.Drawing.Point(9, 9);
            this.ecDatabase.Name = "ecDatabase";
            this.ecDatabase.Size = new System.Drawing.Size(56, 13);
            this.ecDatabase.TabIndex = 2;
            this.ecDatabase.Text = "Database";
            // 
            // ecServer
            // 
            this.ecServer.AutoSize = true;
            this.ecServer.Location = new System.Drawing.Point(9, 31);
            this.ecServer.Name = "ecServer";
            this.ecServer.Size = new System.Drawing.Size(41, 13);
            this.ecServer.TabIndex = 3;
            this.ecServer.Text = "Server";
            // 
            // edtDatabase
            // 
            this.edtDatabase.AutoSize = true;
            this.edtDatabase.Location = new System.Drawing.Point(71, 9);
            this.edtDatabase.Name = "edtDatabase";
            this.edtDatabase.Size = new System.Drawing.Size(89, 13);
            this.edtDatabase.TabIndex = 4;
            this.edtDatabase.Text = "AldaTor2008";
            // 
            // edtServer
            // 
            this.edtServer.AutoSize = true;
            this.edtServer.Location = new System.Drawing.Point(71, 31);
            this.edtServer.Name = "edtServer";
            this.edtServer.Size = new System.Drawing.Size(74, 13);
            this.edtServer.TabIndex = 5;
            this.edtServer.Text = "(local)\\MSSQL";
            // 
            // ecPath
            // 
            this.ecPath.AutoSize = true;
            this.ecPath.Location = new System.Drawing.Point(9, 55);
            this.ecPath.Name = "ecPath";
            this.ecPath.Size = new System.Drawing.Size(51, 13);
            this.ecPath.TabIndex = 6;
            this.ecPath.Text = "File Path";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "SaveFileDialog1";
            // 
            // edtPath
            // 
            this.edtPath.Location = new System.Drawing.Point(12, 96);
            this.edtPath.Name = "edtPath";
            this.edtPath.Size = new System.Drawing.Size(390, 20);
            this.edtPath.TabIndex = 7;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(408, 95);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(26, 21);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblBusyIndicator
            // 
            this.lblBusyIndicator.AutoSize = true;
            this.lblBusyIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBusyIndicator.Location = new System.Drawing.Point(103, 135);
            this.lblBusyIndicator.Name = "lblBusyIndicator";
            this.lblBusyIndicator.Size = new System.Drawing.Size(163, 17);
            this.lblBusyIndicator.TabIndex = 9;
            this.lblBusyIndicator.Text = "Backing up database...";
            this.lblBusyIndicator.Visible = false;
            // 
            // progressBar
            // 
            this.spinner.BehindTransistionSegmentIsActive = false;
            this.spinner.Location = new System.Drawing.Point(287, 125);
            this.spinner.Name = "progressBar";
            this.spinner.Size = new System.Drawing.Size(30, 30);
            this.spinner.TabIndex = 10;
            this.spinner.TransistionSegment = 4;
            this.spinner.Visible = false;
            // 
            // rdoBtnDestroyBackupWithoutWarning
            // 
            this.rdoBtnDestroyBackupWithoutWarning.AutoSize = true;
            this.rdoBtnDestroyBackupWithoutWarning.Location = new System.Drawing.Point(74, 53);
            this.rdoBtnDestroyBackupWithoutWarning.Name = "rdoBtnDestroyBackupWithoutWarning";
            this.rdoBtnDestroyBackupWithoutWarning.Size = new System.Drawing.Size(87, 17);
            this.rdoBtnDestroyBackupWithoutWarning.TabIndex = 11;
            this.rdoBtnDestroyBackupWithoutWarning.Text = "Unsafe (fast)";
            this.rdoBtnDestroyBackupWithoutWarning.UseVisualStyleBackColor = true;
            this.rdoBtnDestroyBackupWithoutWarning.CheckedChanged += new System.EventHandler(this.rdoBtnDestroyBackupWithoutWarning_CheckedChanged);
            // 
            // rdoBtnSafety
            // 
            this.rdoBtnSafety.AutoSize = true;
            this.rdoBtnSafety.Checked = true;
            this.rdoBtnSafety.Location = new System.Drawing.Point(190, 53);
            this.rdoBtnSafety.Name = "rdoBtnSafety";
            this.rdoBtnSafety.Size = new System.Drawing.Size(123, 17);
            this.rdoBtnSafety.TabIndex = 12;
            this.rdoBtnSafety.TabStop = true;
            this.rdoBtnSafety.Text = "Safe (nice, but slow)";
            this.rdoBtnSafety.UseVisualStyleBackColor = true;
            this.rdoBtnSafety.CheckedChanged += new System.EventHandler(this.rdoBtnSafety_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Only select \'Unsafe (fast)\' if you can restart SQL server!";
            // 
            // frmWDatabaseBackupRestore_Simple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(446, 165);
            this.Controls.Add(this.edtPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdoBtnSafety);
            this.Controls.Add(this.rdoBtnDestroyBackupWithoutWarning);
            this.Controls.Add(this.spinner);
            this.Controls.Add(this.lblBusyIndicator);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.ecPath);
            this.Controls.Add(this.edtServer);
            this.Controls.Add(this.edtDatabase);
            this.Controls.Add(this.ecServer);
            this.Controls.Add(this.ecDatabase);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWDatabaseBackupRestore_Simple";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database backup to file";
            this.Load += new System.EventHandler(this.frmWDatabaseBackupRestore_Simple_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label ecDatabase;
        private System.Windows.Forms.Label ecServer;
        private System.Windows.Forms.Label edtDatabase;
        private System.Windows.Forms.Label edtServer;
        private System.Windows.Forms.Label ecPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox edtPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblBusyIndicator;
        internal CircularProgress.SpinningProgress.SpinningProgress spinner;
        private System.Windows.Forms.RadioButton rdoBtnDestroyBackupWithoutWarning;
        private System.Windows.Forms.RadioButton rdoBtnSafety;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// What happened when the user presses OK?
        /// </summary>
        public enum BackupResultValue
        {
            /// <summary>
            /// Database backup OK
            /// </summary>
            OK,
            /// <summary>
            /// An error occured
            /// </summary>
            Error,
            /// <summary>
            /// Backup was cancelled by the user
            /// </summary>
            Cancel
        };
    }
}
