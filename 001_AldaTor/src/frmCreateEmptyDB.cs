/*
 * Lays out the dialog for creating an empty database. At the top is a read-only bold description,
 * followed by a file group with a path box and a browse button and a database group with server,
 * database, user name and masked password boxes. Below them is a directory group whose folder box
 * starts disabled while its check box starts checked, then a read-only log box and the create and
 * cancel buttons.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace AldaTor
{
    public class frmCreateEmptyDB : Form
    {
        private System.ComponentModel.IContainer components;
        private Button cmdCreateDB;
        private Button cmdCancel;
        private TextBox textBoxServerName;
        private Label labelServerName;
        private Label labelDB;
        private TextBox textBoxDB;
        private TextBox textBoxLog;
        private Label labelLog;
        private GroupBox groupDatabase;
        private TextBox txtFileName;
        private OpenFileDialog openFileDialog1;
        private Button btnOpenFile;
        private Label labelUseTempDatabaseDirectory;
        private CheckBox checkBoxUseTempDatabaseDirectory;
        private GroupBox groupFile;
        private TextBox textBoxDescription;
        private Label labelFileName;
        private GroupBox groupDatabaseDirectory;
        private TextBox txtFolderName;
        private Label labelFolderName;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private TextBox textBoxUserName;
        private Label labelUserName;

        public frmCreateEmptyDB()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the groups and the form while controls are placed, then resumed
        /// in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCreateDB = new Button();
            this.cmdCancel = new Button();
            this.textBoxServerName = new TextBox();
            this.labelServerName = new Label();
            this.labelDB = new Label();
            this.textBoxDB = new TextBox();
            this.textBoxLog = new TextBox();
            this.labelLog = new Label();
            this.groupDatabase = new GroupBox();
            this.textBoxPassword = new TextBox();
            this.labelPassword = new Label();
            this.textBoxUserName = new TextBox();
            this.labelUserName = new Label();
            this.labelUseTempDatabaseDirectory = new Label();
            this.checkBoxUseTempDatabaseDirectory = new CheckBox();
            this.txtFileName = new TextBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnOpenFile = new Button();
            this.groupFile = new GroupBox();
            this.labelFileName = new Label();
            this.textBoxDescription = new TextBox();
            this.groupDatabaseDirectory = new GroupBox();
            this.txtFolderName = new TextBox();
            this.labelFolderName = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupDatabase.SuspendLayout();
            this.groupFile.SuspendLayout();
            this.groupDatabaseDirectory.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCreateDB
            // 
            this.cmdCreateDB.Location = new System.Drawing.Point(374, 471);
            this.cmdCreateDB.Name = StringTable.bm(-933356584);
            this.cmdCreateDB.Size = new System.Drawing.Size(75, 23);
            this.cmdCreateDB.TabIndex = 0;
            this.cmdCreateDB.Text = StringTable.bm(-933315962);
            this.cmdCreateDB.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(13, 471);
            this.cmdCancel.Name = StringTable.bm(-933329908);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = StringTable.bm(-933300727);
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Location = new System.Drawing.Point(213, 19);
            this.textBoxServerName.Name = StringTable.bm(-933356632);
            this.textBoxServerName.Size = new System.Drawing.Size(211, 20);
            this.textBoxServerName.TabIndex = 2;
            this.textBoxServerName.Text = StringTable.bm(-933356615);
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(6, 22);
            this.labelServerName.Name = StringTable.bm(-933315575);
            this.labelServerName.Size = new System.Drawing.Size(41, 13);
            this.labelServerName.TabIndex = 3;
            this.labelServerName.Text = StringTable.bm(-933315490);
            // 
            // labelDB
            // 
            this.labelDB.AutoSize = true;
            this.labelDB.Location = new System.Drawing.Point(6, 45);
            this.labelDB.Name = StringTable.bm(-933315517);
            this.labelDB.Size = new System.Drawing.Size(185, 13);
            this.labelDB.TabIndex = 5;
            this.labelDB.Text = StringTable.bm(-933356668);
            // 
            // textBoxDB
            // 
            this.textBoxDB.Location = new System.Drawing.Point(213, 42);
            this.textBoxDB.Name = StringTable.bm(-933356943);
            this.textBoxDB.Size = new System.Drawing.Size(211, 20);
            this.textBoxDB.TabIndex = 4;
            this.textBoxDB.Text = StringTable.bm(-933356986);
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = System.Drawing.Color.White;
            this.textBoxLog.Location = new System.Drawing.Point(13, 405);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = StringTable.bm(-933357012);
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(436, 57);
            this.textBoxLog.TabIndex = 8;
            // 
            // labelLog
            // 
            this.labelLog.AutoSize = true;
            this.labelLog.Location = new System.Drawing.Point(12, 389);
            this.labelLog.Name = StringTable.bm(-933329723);
            this.labelLog.Size = new System.Drawing.Size(39, 13);
            this.labelLog.TabIndex = 9;
            this.labelLog.Text = StringTable.bm(-933356995);
            // 
            // groupDatabase
            // 
            this.groupDatabase.Controls.Add(this.textBoxPassword);
            this.groupDatabase.Controls.Add(this.labelPassword);
            this.groupDatabase.Controls.Add(this.textBoxUserName);
            this.groupDatabase.Controls.Add(this.labelUserName);
            this.groupDatabase.Controls.Add(this.labelServerName);
            this.groupDatabase.Controls.Add(this.textBoxServerName);
            this.groupDatabase.Controls.Add(this.textBoxDB);
            this.groupDatabase.Controls.Add(this.labelDB);
            this.groupDatabase.Location = new System.Drawing.Point(11, 164);
            this.groupDatabase.Name = StringTable.bm(-933357048);
            this.groupDatabase.Size = new System.Drawing.Size(437, 139);
            this.groupDatabase.TabIndex = 10;
            this.groupDatabase.TabStop = false;
            this.groupDatabase.Text = StringTable.bm(-933357029);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(213, 91);
            this.textBoxPassword.Name = StringTable.bm(-933348094);
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(211, 20);
            this.textBoxPassword.TabIndex = 8;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(6, 94);
            this.labelPassword.Name = StringTable.bm(-933314837);
            this.labelPassword.Size = new System.Drawing.Size(56, 13);
            this.labelPassword.TabIndex = 9;
            this.labelPassword.Text = StringTable.bm(-933315255);
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(213, 66);
            this.textBoxUserName.Name = StringTable.bm(-933356831);
            this.textBoxUserName.Size = new System.Drawing.Size(211, 20);
            this.textBoxUserName.TabIndex = 6;
            this.textBoxUserName.Text = StringTable.bm(-933315312);
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(6, 69);
            this.labelUserName.Name = StringTable.bm(-933316085);
            this.labelUserName.Size = new System.Drawing.Size(46, 13);
            this.labelUserName.TabIndex = 7;
            this.labelUserName.Text = StringTable.bm(-933356802);
            // 
            // labelUseTempDatabaseDirectory
            // 
            this.labelUseTempDatabaseDirectory.AutoSize = true;
            this.labelUseTempDatabaseDirectory.Location = new System.Drawing.Point(30, 50);
            this.labelUseTempDatabaseDirectory.Name = StringTable.bm(-933315847);
            this.labelUseTempDatabaseDirectory.Size = new System.Drawing.Size(154, 13);
            this.labelUseTempDatabaseDirectory.TabIndex = 9;
            this.labelUseTempDatabaseDirectory.Text = StringTable.bm(-933356849);
            // 
            // checkBoxUseTempDatabaseDirectory
            // 
            this.checkBoxUseTempDatabaseDirectory.AutoSize = true;
            this.checkBoxUseTempDatabaseDirectory.Checked = true;
            this.checkBoxUseTempDatabaseDirectory.CheckState = CheckState.Checked;
            this.checkBoxUseTempDatabaseDirectory.Location = new System.Drawing.Point(9, 49);
            this.checkBoxUseTempDatabaseDirectory.Name = StringTable.bm(-933356893);
            this.checkBoxUseTempDatabaseDirectory.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUseTempDatabaseDirectory.TabIndex = 8;
            this.checkBoxUseTempDatabaseDirectory.UseVisualStyleBackColor = true;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(15, 32);
            this.txtFileName.Name = StringTable.bm(-933356913);
            this.txtFileName.Size = new System.Drawing.Size(328, 20);
            this.txtFileName.TabIndex = 8;
            this.txtFileName.Text = StringTable.bm(-933356905);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.bm(-933326199);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(349, 30);
            this.btnOpenFile.Name = StringTable.bm(-933357234);
            this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFile.TabIndex = 11;
            this.btnOpenFile.Text = StringTable.bm(-933357268);
            this.btnOpenFile.UseVisualStyleBackColor = true;
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.txtFileName);
            this.groupFile.Controls.Add(this.btnOpenFile);
            this.groupFile.Controls.Add(this.labelFileName);
            this.groupFile.Location = new System.Drawing.Point(12, 85);
            this.groupFile.Name = StringTable.bm(-933315421);
            this.groupFile.Size = new System.Drawing.Size(437, 73);
            this.groupFile.TabIndex = 15;
            this.groupFile.TabStop = false;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(12, 16);
            this.labelFileName.Name = StringTable.bm(-933315198);
            this.labelFileName.Size = new System.Drawing.Size(78, 13);
            this.labelFileName.TabIndex = 15;
            this.labelFileName.Text = StringTable.bm(-933357253);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = BorderStyle.None;
            this.textBoxDescription.Font = new System.Drawing.Font(StringTable.bm(-933315540), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.Location = new System.Drawing.Point(11, 7);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = StringTable.bm(-933357298);
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(438, 79);
            this.textBoxDescription.TabIndex = 15;
            this.textBoxDescription.Text = StringTable.bm(-933357281);
            // 
            // groupDatabaseDirectory
            // 
            this.groupDatabaseDirectory.Controls.Add(this.labelUseTempDatabaseDirectory);
            this.groupDatabaseDirectory.Controls.Add(this.checkBoxUseTempDatabaseDirectory);
            this.groupDatabaseDirectory.Controls.Add(this.txtFolderName);
            this.groupDatabaseDirectory.Controls.Add(this.labelFolderName);
            this.groupDatabaseDirectory.Location = new System.Drawing.Point(11, 309);
            this.groupDatabaseDirectory.Name = StringTable.bm(-933316140);
            this.groupDatabaseDirectory.Size = new System.Drawing.Size(437, 73);
            this.groupDatabaseDirectory.TabIndex = 11;
            this.groupDatabaseDirectory.TabStop = false;
            this.groupDatabaseDirectory.Text = StringTable.bm(-933357485);
            // 
            // txtFolderName
            // 
            this.txtFolderName.Enabled = false;
            this.txtFolderName.Location = new System.Drawing.Point(213, 24);
            this.txtFolderName.Name = StringTable.bm(-933357560);
            this.txtFolderName.Size = new System.Drawing.Size(211, 20);
            this.txtFolderName.TabIndex = 4;
            this.txtFolderName.Text = StringTable.bm(-933357551);
            // 
            // labelFolderName
            // 
            this.labelFolderName.AutoSize = true;
            this.labelFolderName.Location = new System.Drawing.Point(6, 27);
            this.labelFolderName.Name = StringTable.bm(-933316147);
            this.labelFolderName.Size = new System.Drawing.Size(171, 13);
            this.labelFolderName.TabIndex = 5;
            this.labelFolderName.Text = StringTable.bm(-933357332);
            // 
            // frmCreateEmptyDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 507);
            this.Controls.Add(this.groupDatabaseDirectory);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.groupFile);
            this.Controls.Add(this.groupDatabase);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdCreateDB);
            this.Controls.Add(this.labelLog);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = StringTable.bm(-933357371);
            this.Text = StringTable.bm(-933357398);
            this.groupDatabase.ResumeLayout(false);
            this.groupDatabase.PerformLayout();
            this.groupFile.ResumeLayout(false);
            this.groupFile.PerformLayout();
            this.groupDatabaseDirectory.ResumeLayout(false);
            this.groupDatabaseDirectory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
