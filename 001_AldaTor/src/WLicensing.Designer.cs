using System.Windows.Forms;

namespace AldaTor
{
    partial class WLicensing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labelCustomerID;
        private Label labelLblComponentValidUntil;
        private TextBox txtCompanyName;
        private TextBox txtUserName;
        private Label labelSoftwareTitle;
        private Button btnGotoWebRegistration;
        private Label labelLabelCustomerID;
        private Label labelLabelCompanyName;
        private Label labelLabelUsername;
        private Label labelLabelLicensee;
        private Label labelLabelRegistered;
        private Label labelLabelSoftwareTitle;
        private Button btnClose;
        private Label labelURL;
        private Label labelLicensed;
        private Button btnShowExtra;
        private ListView lvComponents;
        private ColumnHeader chComponentName;
        private ColumnHeader chSelected;
        private ColumnHeader chStatus;
        private ColumnHeader chValidUntil;
        private ColumnHeader chKeyChain;
        private Label labelLblComponentName;
        private Label lblLic_Name1;
        private Label lblLic_Valid1;
        private Label lblLic_Date1;
        private Label lblLic_Name2;
        private Label lblLic_Valid2;
        private Label lblLic_Date2;
        private Label lblLic_Name3;
        private Label lblLic_Valid3;
        private Label lblLic_Date3;
        private Label lblLic_Name4;
        private Label lblLic_Valid4;
        private Label lblLic_Date4;
        private Label lblLic_Name5;
        private Label lblLic_Valid5;
        private Label lblLic_Date5;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem topToolbarToolStripMenuItem;
        private ToolStripMenuItem signUpDistributorToolStripMenuItem;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WLicensing));
            this.labelCustomerID = new System.Windows.Forms.Label();
            this.labelLblComponentValidUntil = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.labelSoftwareTitle = new System.Windows.Forms.Label();
            this.btnGotoWebRegistration = new System.Windows.Forms.Button();
            this.labelLabelCustomerID = new System.Windows.Forms.Label();
            this.labelLabelCompanyName = new System.Windows.Forms.Label();
            this.labelLabelUsername = new System.Windows.Forms.Label();
            this.labelLabelLicensee = new System.Windows.Forms.Label();
            this.labelLabelRegistered = new System.Windows.Forms.Label();
            this.labelLabelSoftwareTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelURL = new System.Windows.Forms.Label();
            this.labelLicensed = new System.Windows.Forms.Label();
            this.btnShowExtra = new System.Windows.Forms.Button();
            this.lvComponents = new System.Windows.Forms.ListView();
            this.chComponentName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chSelected = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chValidUntil = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chKeyChain = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelLblComponentName = new System.Windows.Forms.Label();
            this.lblLic_Name1 = new System.Windows.Forms.Label();
            this.lblLic_Valid1 = new System.Windows.Forms.Label();
            this.lblLic_Date1 = new System.Windows.Forms.Label();
            this.lblLic_Name2 = new System.Windows.Forms.Label();
            this.lblLic_Valid2 = new System.Windows.Forms.Label();
            this.lblLic_Date2 = new System.Windows.Forms.Label();
            this.lblLic_Name3 = new System.Windows.Forms.Label();
            this.lblLic_Valid3 = new System.Windows.Forms.Label();
            this.lblLic_Date3 = new System.Windows.Forms.Label();
            this.lblLic_Name4 = new System.Windows.Forms.Label();
            this.lblLic_Valid4 = new System.Windows.Forms.Label();
            this.lblLic_Date4 = new System.Windows.Forms.Label();
            this.lblLic_Name5 = new System.Windows.Forms.Label();
            this.lblLic_Valid5 = new System.Windows.Forms.Label();
            this.lblLic_Date5 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.topToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signUpDistributorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCustomerID
            // 
            this.labelCustomerID.AutoSize = true;
            this.labelCustomerID.Location = new System.Drawing.Point(208, 164);
            this.labelCustomerID.Name = "labelCustomerID";
            this.labelCustomerID.Size = new System.Drawing.Size(99, 13);
            this.labelCustomerID.TabIndex = 27;
            this.labelCustomerID.Text = "WLicensing_0005";
            // 
            // labelLblComponentValidUntil
            // 
            this.labelLblComponentValidUntil.AutoSize = true;
            this.labelLblComponentValidUntil.Location = new System.Drawing.Point(450, 233);
            this.labelLblComponentValidUntil.Name = "labelLblComponentValidUntil";
            this.labelLblComponentValidUntil.Size = new System.Drawing.Size(45, 13);
            this.labelLblComponentValidUntil.TabIndex = 26;
            this.labelLblComponentValidUntil.Text = "#########";
            this.labelLblComponentValidUntil.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BackColor = System.Drawing.SystemColors.Control;
            this.txtCompanyName.Location = new System.Drawing.Point(211, 114);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(214, 20);
            this.txtCompanyName.TabIndex = 25;
            this.txtCompanyName.Text = "WLicensing_0020";
            this.txtCompanyName.Enter += new System.EventHandler(this.txtCompanyName_Enter);
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.SystemColors.Control;
            this.txtUserName.Location = new System.Drawing.Point(211, 75);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(214, 20);
            this.txtUserName.TabIndex = 24;
            this.txtUserName.Text = "WLicensing_0020";
            this.txtUserName.Enter += new System.EventHandler(this.txtUserName_Enter);
            // 
            // labelSoftwareTitle
            // 
            this.labelSoftwareTitle.AutoSize = true;
            this.labelSoftwareTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoftwareTitle.Location = new System.Drawing.Point(208, 9);
            this.labelSoftwareTitle.Name = "labelSoftwareTitle";
            this.labelSoftwareTitle.Size = new System.Drawing.Size(138, 24);
            this.labelSoftwareTitle.TabIndex = 23;
            this.labelSoftwareTitle.Text = "WLicensing_0030";
            // 
            // btnGotoWebRegistration
            // 
            this.btnGotoWebRegistration.Image = ((System.Drawing.Image)(global::AldaTor.Properties.Resources.WebRegistration));
            this.btnGotoWebRegistration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGotoWebRegistration.Location = new System.Drawing.Point(211, 384);
            this.btnGotoWebRegistration.Name = "btnGotoWebRegistration";
            this.btnGotoWebRegistration.Size = new System.Drawing.Size(282, 23);
            this.btnGotoWebRegistration.TabIndex = 22;
            this.btnGotoWebRegistration.Text = "WLicensing_0040";
            this.btnGotoWebRegistration.UseVisualStyleBackColor = true;
            this.btnGotoWebRegistration.Click += new System.EventHandler(this.btnGotoWebRegistration_Click);
            // 
            // labelLabelCustomerID
            // 
            this.labelLabelCustomerID.AutoSize = true;
            this.labelLabelCustomerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLabelCustomerID.Location = new System.Drawing.Point(11, 164);
            this.labelLabelCustomerID.Name = "labelLabelCustomerID";
            this.labelLabelCustomerID.Size = new System.Drawing.Size(110, 13);
            this.labelLabelCustomerID.TabIndex = 21;
            this.labelLabelCustomerID.Text = "WLicensing_0050";
            // 
            // labelLabelCompanyName
            // 
            this.labelLabelCompanyName.AutoSize = true;
            this.labelLabelCompanyName.Location = new System.Drawing.Point(11, 117);
            this.labelLabelCompanyName.Name = "labelLabelCompanyName";
            this.labelLabelCompanyName.Size = new System.Drawing.Size(118, 13);
            this.labelLabelCompanyName.TabIndex = 20;
            this.labelLabelCompanyName.Text = "WLicensing_0060";
            // 
            // labelLabelUsername
            // 
            this.labelLabelUsername.AutoSize = true;
            this.labelLabelUsername.Location = new System.Drawing.Point(11, 78);
            this.labelLabelUsername.Name = "labelLabelUsername";
            this.labelLabelUsername.Size = new System.Drawing.Size(38, 13);
            this.labelLabelUsername.TabIndex = 19;
            this.labelLabelUsername.Text = "#";
            // 
            // labelLabelLicensee
            // 
            this.labelLabelLicensee.AutoSize = true;
            this.labelLabelLicensee.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLabelLicensee.Location = new System.Drawing.Point(11, 46);
            this.labelLabelLicensee.Name = "labelLabelLicensee";
            this.labelLabelLicensee.Size = new System.Drawing.Size(97, 17);
            this.labelLabelLicensee.TabIndex = 18;
            this.labelLabelLicensee.Text = "WLicensing_0010";
            // 
            // labelLabelRegistered
            // 
            this.labelLabelRegistered.AutoSize = true;
            this.labelLabelRegistered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLabelRegistered.Location = new System.Drawing.Point(11, 208);
            this.labelLabelRegistered.Name = "labelLabelRegistered";
            this.labelLabelRegistered.Size = new System.Drawing.Size(95, 13);
            this.labelLabelRegistered.TabIndex = 17;
            this.labelLabelRegistered.Text = "WLicensing_0090";
            // 
            // labelLabelSoftwareTitle
            // 
            this.labelLabelSoftwareTitle.AutoSize = true;
            this.labelLabelSoftwareTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLabelSoftwareTitle.Location = new System.Drawing.Point(11, 9);
            this.labelLabelSoftwareTitle.Name = "labelLabelSoftwareTitle";
            this.labelLabelSoftwareTitle.Size = new System.Drawing.Size(69, 17);
            this.labelLabelSoftwareTitle.TabIndex = 16;
            this.labelLabelSoftwareTitle.Text = "WLicensing_0070";
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(global::AldaTor.Properties.Resources.CloseButton));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(11, 384);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 23);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "WLicensing_0110";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelURL.Location = new System.Drawing.Point(248, 98);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(139, 13);
            this.labelURL.TabIndex = 29;
            this.labelURL.Text = "WLicensing_0100";
            // 
            // labelLicensed
            // 
            this.labelLicensed.AutoSize = true;
            this.labelLicensed.Location = new System.Drawing.Point(210, 233);
            this.labelLicensed.Name = "labelLicensed";
            this.labelLicensed.Size = new System.Drawing.Size(45, 13);
            this.labelLicensed.TabIndex = 30;
            this.labelLicensed.Text = "#########";
            // 
            // btnShowExtra
            // 
            this.btnShowExtra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowExtra.Location = new System.Drawing.Point(360, 159);
            this.btnShowExtra.Name = "btnShowExtra";
            this.btnShowExtra.Size = new System.Drawing.Size(133, 23);
            this.btnShowExtra.TabIndex = 31;
            this.btnShowExtra.Text = "Details v";
            this.btnShowExtra.UseVisualStyleBackColor = true;
            this.btnShowExtra.Visible = false;
            this.btnShowExtra.Click += new System.EventHandler(this.btnShowExtra_Click);
            // 
            // lvComponents
            // 
            this.lvComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chComponentName,
            this.chSelected,
            this.chStatus,
            this.chValidUntil,
            this.chKeyChain});
            this.lvComponents.GridLines = true;
            this.lvComponents.Location = new System.Drawing.Point(14, 424);
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new System.Drawing.Size(479, 253);
            this.lvComponents.TabIndex = 32;
            this.lvComponents.UseCompatibleStateImageBehavior = false;
            this.lvComponents.View = System.Windows.Forms.View.Details;
            // 
            // chComponentName
            // 
            this.chComponentName.Text = "WLicensing_0130";
            this.chComponentName.Width = 105;
            // 
            // chSelected
            // 
            this.chSelected.Text = "WLicensing_0140";
            this.chSelected.Width = 55;
            // 
            // chStatus
            // 
            this.chStatus.Text = "WLicensing_0150";
            this.chStatus.Width = 103;
            // 
            // chValidUntil
            // 
            this.chValidUntil.Text = "WLicensing_0160";
            this.chValidUntil.Width = 93;
            // 
            // chKeyChain
            // 
            this.chKeyChain.Text = "WLicensing_0170";
            this.chKeyChain.Width = 589;
            // 
            // labelLblComponentName
            // 
            this.labelLblComponentName.AutoSize = true;
            this.labelLblComponentName.Location = new System.Drawing.Point(13, 233);
            this.labelLblComponentName.Name = "labelLblComponentName";
            this.labelLblComponentName.Size = new System.Drawing.Size(38, 13);
            this.labelLblComponentName.TabIndex = 33;
            this.labelLblComponentName.Text = "#";
            // 
            // lblLic_Name1
            // 
            this.lblLic_Name1.AutoSize = true;
            this.lblLic_Name1.Location = new System.Drawing.Point(13, 255);
            this.lblLic_Name1.Name = "lblLic_Name1";
            this.lblLic_Name1.Size = new System.Drawing.Size(38, 13);
            this.lblLic_Name1.TabIndex = 36;
            this.lblLic_Name1.Text = "#";
            // 
            // lblLic_Valid1
            // 
            this.lblLic_Valid1.AutoSize = true;
            this.lblLic_Valid1.Location = new System.Drawing.Point(210, 255);
            this.lblLic_Valid1.Name = "lblLic_Valid1";
            this.lblLic_Valid1.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Valid1.TabIndex = 35;
            this.lblLic_Valid1.Text = "#########";
            // 
            // lblLic_Date1
            // 
            this.lblLic_Date1.AutoSize = true;
            this.lblLic_Date1.Location = new System.Drawing.Point(450, 255);
            this.lblLic_Date1.Name = "lblLic_Date1";
            this.lblLic_Date1.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Date1.TabIndex = 34;
            this.lblLic_Date1.Text = "#########";
            this.lblLic_Date1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLic_Name2
            // 
            this.lblLic_Name2.AutoSize = true;
            this.lblLic_Name2.Location = new System.Drawing.Point(13, 277);
            this.lblLic_Name2.Name = "lblLic_Name2";
            this.lblLic_Name2.Size = new System.Drawing.Size(38, 13);
            this.lblLic_Name2.TabIndex = 39;
            this.lblLic_Name2.Text = "#";
            // 
            // lblLic_Valid2
            // 
            this.lblLic_Valid2.AutoSize = true;
            this.lblLic_Valid2.Location = new System.Drawing.Point(210, 277);
            this.lblLic_Valid2.Name = "lblLic_Valid2";
            this.lblLic_Valid2.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Valid2.TabIndex = 38;
            this.lblLic_Valid2.Text = "#########";
            // 
            // lblLic_Date2
            // 
            this.lblLic_Date2.AutoSize = true;
            this.lblLic_Date2.Location = new System.Drawing.Point(450, 277);
            this.lblLic_Date2.Name = "lblLic_Date2";
            this.lblLic_Date2.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Date2.TabIndex = 37;
            this.lblLic_Date2.Text = "#########";
            this.lblLic_Date2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLic_Name3
            // 
            this.lblLic_Name3.AutoSize = true;
            this.lblLic_Name3.Location = new System.Drawing.Point(13, 299);
            this.lblLic_Name3.Name = "lblLic_Name3";
            this.lblLic_Name3.Size = new System.Drawing.Size(38, 13);
            this.lblLic_Name3.TabIndex = 42;
            this.lblLic_Name3.Text = "#";
            // 
            // lblLic_Valid3
            // 
            this.lblLic_Valid3.AutoSize = true;
            this.lblLic_Valid3.Location = new System.Drawing.Point(210, 299);
            this.lblLic_Valid3.Name = "lblLic_Valid3";
            this.lblLic_Valid3.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Valid3.TabIndex = 41;
            this.lblLic_Valid3.Text = "#########";
            // 
            // lblLic_Date3
            // 
            this.lblLic_Date3.AutoSize = true;
            this.lblLic_Date3.Location = new System.Drawing.Point(450, 299);
            this.lblLic_Date3.Name = "lblLic_Date3";
            this.lblLic_Date3.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Date3.TabIndex = 40;
            this.lblLic_Date3.Text = "#########";
            this.lblLic_Date3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLic_Name4
            // 
            this.lblLic_Name4.AutoSize = true;
            this.lblLic_Name4.Location = new System.Drawing.Point(13, 322);
            this.lblLic_Name4.Name = "lblLic_Name4";
            this.lblLic_Name4.Size = new System.Drawing.Size(38, 13);
            this.lblLic_Name4.TabIndex = 45;
            this.lblLic_Name4.Text = "#";
            // 
            // lblLic_Valid4
            // 
            this.lblLic_Valid4.AutoSize = true;
            this.lblLic_Valid4.Location = new System.Drawing.Point(210, 322);
            this.lblLic_Valid4.Name = "lblLic_Valid4";
            this.lblLic_Valid4.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Valid4.TabIndex = 44;
            this.lblLic_Valid4.Text = "#########";
            // 
            // lblLic_Date4
            // 
            this.lblLic_Date4.AutoSize = true;
            this.lblLic_Date4.Location = new System.Drawing.Point(450, 322);
            this.lblLic_Date4.Name = "lblLic_Date4";
            this.lblLic_Date4.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Date4.TabIndex = 43;
            this.lblLic_Date4.Text = "#########";
            this.lblLic_Date4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLic_Name5
            // 
            this.lblLic_Name5.AutoSize = true;
            this.lblLic_Name5.Location = new System.Drawing.Point(13, 344);
            this.lblLic_Name5.Name = "lblLic_Name5";
            this.lblLic_Name5.Size = new System.Drawing.Size(38, 13);
            this.lblLic_Name5.TabIndex = 48;
            this.lblLic_Name5.Text = "#";
            // 
            // lblLic_Valid5
            // 
            this.lblLic_Valid5.AutoSize = true;
            this.lblLic_Valid5.Location = new System.Drawing.Point(210, 344);
            this.lblLic_Valid5.Name = "lblLic_Valid5";
            this.lblLic_Valid5.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Valid5.TabIndex = 47;
            this.lblLic_Valid5.Text = "#########";
            // 
            // lblLic_Date5
            // 
            this.lblLic_Date5.AutoSize = true;
            this.lblLic_Date5.Location = new System.Drawing.Point(450, 344);
            this.lblLic_Date5.Name = "lblLic_Date5";
            this.lblLic_Date5.Size = new System.Drawing.Size(45, 13);
            this.lblLic_Date5.TabIndex = 46;
            this.lblLic_Date5.Text = "#########";
            this.lblLic_Date5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topToolbarToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(506, 24);
            this.menuStrip1.TabIndex = 49;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // topToolbarToolStripMenuItem
            // 
            this.topToolbarToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.topToolbarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.signUpDistributorToolStripMenuItem});
            this.topToolbarToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.topToolbarToolStripMenuItem.Name = "topToolbarToolStripMenuItem";
            this.topToolbarToolStripMenuItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.topToolbarToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.topToolbarToolStripMenuItem.Text = "WLicensing_0020 ";
            this.topToolbarToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // signUpDistributorToolStripMenuItem
            // 
            this.signUpDistributorToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.signUpDistributorToolStripMenuItem.Name = "signUpDistributorToolStripMenuItem";
            this.signUpDistributorToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.signUpDistributorToolStripMenuItem.Text = "WLicensing_0030";
            this.signUpDistributorToolStripMenuItem.Click += new System.EventHandler(this.signUpDistributorToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(global::AldaTor.Properties.Resources.LicenseLogo));
            this.pictureBox1.Location = new System.Drawing.Point(438, 71);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 69);
            this.pictureBox1.TabIndex = 50;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Controls.Add(this.label1);
            this.panel1.ForeColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(11, 188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 21);
            this.panel1.TabIndex = 51;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(162, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "WLicensing_0040";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // WLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(506, 687);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblLic_Name5);
            this.Controls.Add(this.lblLic_Valid5);
            this.Controls.Add(this.lblLic_Date5);
            this.Controls.Add(this.lblLic_Name4);
            this.Controls.Add(this.lblLic_Valid4);
            this.Controls.Add(this.lblLic_Date4);
            this.Controls.Add(this.lblLic_Name3);
            this.Controls.Add(this.lblLic_Valid3);
            this.Controls.Add(this.lblLic_Date3);
            this.Controls.Add(this.lblLic_Name2);
            this.Controls.Add(this.lblLic_Valid2);
            this.Controls.Add(this.lblLic_Date2);
            this.Controls.Add(this.lblLic_Name1);
            this.Controls.Add(this.lblLic_Valid1);
            this.Controls.Add(this.lblLic_Date1);
            this.Controls.Add(this.labelLblComponentName);
            this.Controls.Add(this.lvComponents);
            this.Controls.Add(this.btnShowExtra);
            this.Controls.Add(this.labelLicensed);
            this.Controls.Add(this.labelCustomerID);
            this.Controls.Add(this.labelLblComponentValidUntil);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.labelSoftwareTitle);
            this.Controls.Add(this.btnGotoWebRegistration);
            this.Controls.Add(this.labelLabelCustomerID);
            this.Controls.Add(this.labelLabelCompanyName);
            this.Controls.Add(this.labelLabelUsername);
            this.Controls.Add(this.labelLabelLicensee);
            this.Controls.Add(this.labelLabelRegistered);
            this.Controls.Add(this.labelLabelSoftwareTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "WLicensing";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WLicensing_0050";
            this.Load += new System.EventHandler(this.WLicensing_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
