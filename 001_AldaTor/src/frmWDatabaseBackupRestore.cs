/*
 * Lays out the backup/restore dialog and adapts it to the requested operation. The constructor
 * stores the connection and the Operation before building the controls. The Load handler then
 * reads that Operation to show or hide the backup-choice group and to fit the buttons and window
 * height around what stays visible.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


namespace AldaTor
{
    public class frmWDatabaseBackupRestore : Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private GroupBox groupLogSource;
        private RadioButton radioLogSource;
        private RadioButton radioWhichBackup;
        private GroupBox groupWhichBackup;
        private Button buttonCancel;
        private Button cmdOK;
        private GroupBox groupDatabaseDetails;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label9;
        private Label label8;
        #endregion

        #region Variables and Enumerations
        public enum Operation
        {
            Backup,
            Restore
        }
                
        SqlConnection sqlConn;
        Operation operation;


        #endregion

        /// <summary>
        /// operation must be set before the form is shown, because the Load handler wired in
        /// InitializeComponent reads it.
        /// </summary>
        public frmWDatabaseBackupRestore(SqlConnection SqlCon, Operation doOperation)
        {
            sqlConn = SqlCon;
            operation = doOperation;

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

        private void InitializeComponent()
        {
            this.groupLogSource = new GroupBox();
            this.radioLogSource = new RadioButton();
            this.radioWhichBackup = new RadioButton();
            this.groupWhichBackup = new GroupBox();
            this.buttonCancel = new Button();
            this.cmdOK = new Button();
            this.groupDatabaseDetails = new GroupBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupDatabaseDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLogSource
            // 
            this.groupLogSource.Location = new Point(32, 119);
            this.groupLogSource.Name = StringTable.bm(-933353525);
            this.groupLogSource.Size = new Size(586, 112);
            this.groupLogSource.TabIndex = 0;
            this.groupLogSource.TabStop = false;
            this.groupLogSource.Text = StringTable.bm(-933315377);
            // 
            // radioLogSource
            // 
            this.radioLogSource.AutoSize = true;
            this.radioLogSource.Checked = true;
            this.radioLogSource.Location = new Point(8, 129);
            this.radioLogSource.Name = StringTable.bm(-933353512);
            this.radioLogSource.Size = new Size(14, 13);
            this.radioLogSource.TabIndex = 1;
            this.radioLogSource.TabStop = true;
            this.radioLogSource.UseVisualStyleBackColor = true;
            // 
            // radioWhichBackup
            // 
            this.radioWhichBackup.AutoSize = true;
            this.radioWhichBackup.Location = new Point(8, 249);
            this.radioWhichBackup.Name = StringTable.bm(-933353559);
            this.radioWhichBackup.Size = new Size(14, 13);
            this.radioWhichBackup.TabIndex = 3;
            this.radioWhichBackup.UseVisualStyleBackColor = true;
            // 
            // groupWhichBackup
            // 
            this.groupWhichBackup.ForeColor = SystemColors.ControlText;
            this.groupWhichBackup.Location = new Point(32, 237);
            this.groupWhichBackup.Name = StringTable.bm(-933353543);
            this.groupWhichBackup.Size = new Size(586, 112);
            this.groupWhichBackup.TabIndex = 2;
            this.groupWhichBackup.TabStop = false;
            this.groupWhichBackup.Text = StringTable.bm(-933315932);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(123, 368);
            this.buttonCancel.Name = StringTable.bm(-933326245);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = StringTable.bm(-933353591);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(32, 368);
            this.cmdOK.Name = StringTable.bm(-933326236);
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = StringTable.bm(-933353596);
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.DialogResult = DialogResult.OK;
            // 
            // groupDatabaseDetails
            // 
            this.groupDatabaseDetails.Controls.Add(this.label9);
            this.groupDatabaseDetails.Controls.Add(this.label8);
            this.groupDatabaseDetails.Controls.Add(this.label7);
            this.groupDatabaseDetails.Controls.Add(this.label6);
            this.groupDatabaseDetails.Controls.Add(this.label5);
            this.groupDatabaseDetails.Controls.Add(this.label4);
            this.groupDatabaseDetails.Controls.Add(this.label3);
            this.groupDatabaseDetails.Controls.Add(this.label2);
            this.groupDatabaseDetails.Controls.Add(this.label1);
            this.groupDatabaseDetails.Location = new Point(8, 9);
            this.groupDatabaseDetails.Name = StringTable.bm(-933315421);
            this.groupDatabaseDetails.Size = new Size(610, 104);
            this.groupDatabaseDetails.TabIndex = 1;
            this.groupDatabaseDetails.TabStop = false;
            this.groupDatabaseDetails.Text = StringTable.bm(-933353580);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(21, 39);
            this.label9.Name = StringTable.bm(-933353864);
            this.label9.Size = new Size(60, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = StringTable.bm(-933353910);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(21, 78);
            this.label8.Name = StringTable.bm(-933316147);
            this.label8.Size = new Size(94, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = StringTable.bm(-933353892);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(386, 65);
            this.label7.Name = StringTable.bm(-933314837);
            this.label7.Size = new Size(84, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = StringTable.bm(-933353948);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(386, 52);
            this.label6.Name = StringTable.bm(-933315847);
            this.label6.Size = new Size(47, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = StringTable.bm(-933353974);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(386, 39);
            this.label5.Name = StringTable.bm(-933316085);
            this.label5.Size = new Size(63, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = StringTable.bm(-933353957);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(386, 26);
            this.label4.Name = StringTable.bm(-933329723);
            this.label4.Size = new Size(87, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = StringTable.bm(-933353748);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 65);
            this.label3.Name = StringTable.bm(-933315198);
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = StringTable.bm(-933353742);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 52);
            this.label2.Name = StringTable.bm(-933315517);
            this.label2.Size = new Size(72, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = StringTable.bm(-933353767);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 26);
            this.label1.Name = StringTable.bm(-933315575);
            this.label1.Size = new Size(200, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = StringTable.bm(-933353814);
            // 
            // frmWDatabaseBackupRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(631, 406);
            this.Controls.Add(this.groupDatabaseDetails);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.radioLogSource);
            this.Controls.Add(this.radioWhichBackup);
            this.Controls.Add(this.groupWhichBackup);
            this.Controls.Add(this.groupLogSource);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = StringTable.bm(-933353830);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = StringTable.bm(-933354119);
            this.Load += new EventHandler(this.frmWDatabaseBackupRestore_Load);
            this.groupDatabaseDetails.ResumeLayout(false);
            this.groupDatabaseDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Common Functions
        /// <summary>
        /// Sets Backup / Restore window according to input
        /// </summary>
        private void frmWDatabaseBackupRestore_Load(object sender, EventArgs e)
        {
            // This is the pixel gap between the last visible group and the buttons, and it is
            // added again to the window height.
            int OffSet = 10;

            if (operation == Operation.Restore)
            {
                groupWhichBackup.Visible = radioWhichBackup.Visible = true;
                // With the group at its design Y of 237 and height of 112, the buttons land at 237
                // + 112 + 10 = 359.
                cmdOK.Location = new Point(cmdOK.Location.X, groupWhichBackup.Location.Y + groupWhichBackup.Size.Height + OffSet);
                buttonCancel.Location = new Point(buttonCancel.Location.X, groupWhichBackup.Location.Y + groupWhichBackup.Size.Height + OffSet);
            }
            else
            {
                groupWhichBackup.Visible = radioWhichBackup.Visible = false;
                // Backup hides the second group, so the buttons sit under the log-source group at
                // 119 + 112 + 10 = 241.
                cmdOK.Location = new Point(cmdOK.Location.X, groupLogSource.Location.Y + groupLogSource.Size.Height + OffSet);
                buttonCancel.Location = new Point(buttonCancel.Location.X, groupLogSource.Location.Y + groupLogSource.Size.Height + OffSet);
            }

            // The outer height is the button bottom plus 100 and the offset, for example 359 + 23
            // + 110 = 492 for restore or 374 for backup.
            Size = new System.Drawing.Size(Size.Width, cmdOK.Location.Y + cmdOK.Size.Height + 100 + OffSet);
        }
        #endregion
    }
}
