/*
 * Edits one expense remittance record in a modal dialog. The constructor takes a mode flag, a
 * connection string and the record's id; Load reads the record through a stored procedure into the
 * numeric boxes, the date and the narration, and OK writes them all back. The mode flag picks both
 * procedures: true selects by id and inserts, false reads and updates. Every edit sets the cancel
 * button's unsaved-changes flag, and FormClosing asks that button whether a cancelled close may go
 * ahead. Each database call opens the shared sqlConAldaTor connection and closes it in a finally
 * block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using AldaTor;

public sealed class RecordEditForm3 : System.Windows.Forms.Form
{
	private System.Windows.Forms.ComboBox cmbExpensesNo;
	private System.Windows.Forms.Label lblExpensesNo;
	private System.Windows.Forms.Label lblDate;
	private System.Windows.Forms.Button btnPrint;
	private WCancelButton btnCancel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Label lblNarration;
	private System.Windows.Forms.Label lblExpensesNoCaption;
	private System.Windows.Forms.Label lblParty;
	private System.Windows.Forms.Label lblPartyName;
	private System.Windows.Forms.GroupBox grpCharges;
	private System.Windows.Forms.Label lblChargesRow2;
	private System.Windows.Forms.Label lblChargesRow1;
	private System.Windows.Forms.Label lblChargesAmount1;
	private System.Windows.Forms.Label lblChargesAmount2;
	private System.Windows.Forms.GroupBox grpAdvices;
	private System.Windows.Forms.Label lblAdvicesAmount2;
	private System.Windows.Forms.Label lblAdvicesAmount1;
	private System.Windows.Forms.Label lblAdvicesRow2;
	private System.Windows.Forms.Label lblAdvicesRow1;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lblExpensesDetails;
	private System.Windows.Forms.Label lblBalanceAmount;
	private System.Windows.Forms.DateTimePicker dtpDate;
	/// <summary>
	/// Each amount box takes 0 to 9999999999 in steps of 0.25 with two decimals, and is saved as
	/// Money; a loaded value outside that range is held to it when the text is parsed.
	/// </summary>
	private System.Windows.Forms.NumericUpDown nudChargesAmount1;
	private System.Windows.Forms.NumericUpDown nudChargesRate2;
	/// <summary>
	/// Each rate box takes -1000 to 1000 in steps of 0.25, and is saved as Real, so its decimal
	/// value is converted to a single-precision float.
	/// </summary>
	private System.Windows.Forms.NumericUpDown nudChargesRate1;
	private System.Windows.Forms.NumericUpDown nudAdvicesAmount1;
	private System.Windows.Forms.NumericUpDown nudAdvicesRate2;
	private System.Windows.Forms.NumericUpDown nudAdvicesRate1;
	private System.Windows.Forms.NumericUpDown nudBalanceAmount;
	private System.Windows.Forms.NumericUpDown nudBalanceRate;
	private System.Windows.Forms.TextBox txtNarration;
	private System.Windows.Forms.NumericUpDown nudChargesAmount2;
	private System.Windows.Forms.NumericUpDown nudAdvicesAmount2;
	/// <summary>
	/// Chooses both halves of the round trip: true reads through ExpenseRemittance_SelectByID and
	/// saves through ExpenseRemittance_Insert; false uses the other read procedure and
	/// ExpenseRemittance_Update.
	/// </summary>
	private bool passExpenses=false;
	/// <summary>
	/// Converted with Convert.ToInt32 as the record key in both Load and OK; a null or non-numeric
	/// value throws there and lands in their catch blocks.
	/// </summary>
	private string partyId;
	/// <summary>
	/// Read only in the true mode, where it is appended to the window title.
	/// </summary>
	public string RecordTitle;
	/// <summary>
	/// FirstValue and SecondValue are copied into the labels during Load, so the caller must set
	/// them between construction and showing the form.
	/// </summary>
	public string FirstValue;
	private System.Windows.Forms.Label lblBalance;
	private System.Windows.Forms.Label lblJobs;
	public string SecondValue;

	public RecordEditForm3(bool pass_expenses,
			string conn_string,
			string party_id)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// Overwrites the static connection string that Program.Start set from the "APT" entry, so
		// every later user of sqlConAldaTor, including MainForm's list loading, connects with this
		// value.
		WDatabaseOptions.sqlConAldaTor.ConnectionString=conn_string;
		passExpenses=pass_expenses;
		partyId=party_id;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			if(components != null)
			{
				components.Dispose();
			}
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm3));
		this.cmbExpensesNo = new System.Windows.Forms.ComboBox();
		this.lblExpensesNo = new System.Windows.Forms.Label();
		this.lblDate = new System.Windows.Forms.Label();
		this.dtpDate = new System.Windows.Forms.DateTimePicker();
		this.btnPrint = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.txtNarration = new System.Windows.Forms.TextBox();
		this.lblNarration = new System.Windows.Forms.Label();
		this.lblExpensesNoCaption = new System.Windows.Forms.Label();
		this.lblParty = new System.Windows.Forms.Label();
		this.lblExpensesDetails = new System.Windows.Forms.Label();
		this.lblPartyName = new System.Windows.Forms.Label();
		this.grpCharges = new System.Windows.Forms.GroupBox();
		this.nudChargesAmount2 = new System.Windows.Forms.NumericUpDown();
		this.lblChargesAmount2 = new System.Windows.Forms.Label();
		this.nudChargesAmount1 = new System.Windows.Forms.NumericUpDown();
		this.lblChargesAmount1 = new System.Windows.Forms.Label();
		this.nudChargesRate2 = new System.Windows.Forms.NumericUpDown();
		this.lblChargesRow2 = new System.Windows.Forms.Label();
		this.nudChargesRate1 = new System.Windows.Forms.NumericUpDown();
		this.lblChargesRow1 = new System.Windows.Forms.Label();
		this.grpAdvices = new System.Windows.Forms.GroupBox();
		this.nudAdvicesAmount2 = new System.Windows.Forms.NumericUpDown();
		this.lblAdvicesAmount2 = new System.Windows.Forms.Label();
		this.nudAdvicesAmount1 = new System.Windows.Forms.NumericUpDown();
		this.lblAdvicesAmount1 = new System.Windows.Forms.Label();
		this.nudAdvicesRate2 = new System.Windows.Forms.NumericUpDown();
		this.lblAdvicesRow2 = new System.Windows.Forms.Label();
		this.nudAdvicesRate1 = new System.Windows.Forms.NumericUpDown();
		this.lblAdvicesRow1 = new System.Windows.Forms.Label();
		this.nudBalanceAmount = new System.Windows.Forms.NumericUpDown();
		this.lblBalanceAmount = new System.Windows.Forms.Label();
		this.nudBalanceRate = new System.Windows.Forms.NumericUpDown();
		this.lblBalance = new System.Windows.Forms.Label();
		this.lblJobs = new System.Windows.Forms.Label();
		this.btnCancel = new WCancelButton();
		this.grpCharges.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesAmount2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesAmount1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesRate2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesRate1)).BeginInit();
		this.grpAdvices.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesAmount2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesAmount1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesRate2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesRate1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudBalanceAmount)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudBalanceRate)).BeginInit();
		this.SuspendLayout();
		// 
		// cmbExpensesNo
		// 
		this.cmbExpensesNo.Location = new System.Drawing.Point(384, 7);
		this.cmbExpensesNo.Name = "cmbExpensesNo";
		this.cmbExpensesNo.Size = new System.Drawing.Size(128, 21);
		this.cmbExpensesNo.TabIndex = 1;
		this.cmbExpensesNo.Visible = false;
		this.cmbExpensesNo.SelectedIndexChanged += new System.EventHandler(this.cmbExpensesNo_SelectedIndexChanged);
		// 
		// lblExpensesNo
		// 
		this.lblExpensesNo.Location = new System.Drawing.Point(320, 7);
		this.lblExpensesNo.Name = "lblExpensesNo";
		this.lblExpensesNo.Size = new System.Drawing.Size(72, 16);
		this.lblExpensesNo.TabIndex = 88;
		this.lblExpensesNo.Text = "Expenses No";
		this.lblExpensesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lblExpensesNo.Visible = false;
		// 
		// lblDate
		// 
		this.lblDate.Location = new System.Drawing.Point(352, 174);
		this.lblDate.Name = "lblDate";
		this.lblDate.Size = new System.Drawing.Size(32, 16);
		this.lblDate.TabIndex = 85;
		this.lblDate.Text = "Date";
		this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// dtpDate
		// 
		this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpDate.Location = new System.Drawing.Point(416, 172);
		this.dtpDate.Name = "dtpDate";
		this.dtpDate.Size = new System.Drawing.Size(128, 20);
		this.dtpDate.TabIndex = 2;
		this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
		// 
		// btnPrint
		// 
		this.btnPrint.Image = ((System.Drawing.Image)(ImageResources.aqk()));
		this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnPrint.Location = new System.Drawing.Point(384, 300);
		this.btnPrint.Name = "btnPrint";
		this.btnPrint.Size = new System.Drawing.Size(75, 23);
		this.btnPrint.TabIndex = 15;
		this.btnPrint.Text = "Print ";
		this.btnPrint.Visible = false;
		this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
		// 
		// btnOk
		// 
		this.btnOk.Image = ((System.Drawing.Image)(ImageResources.aqq()));
		this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnOk.Location = new System.Drawing.Point(472, 300);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(75, 23);
		this.btnOk.TabIndex = 16;
		this.btnOk.Text = "Ok ";
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		// 
		// txtNarration
		// 
		this.txtNarration.Location = new System.Drawing.Point(8, 212);
		this.txtNarration.Multiline = true;
		this.txtNarration.Name = "txtNarration";
		this.txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.txtNarration.Size = new System.Drawing.Size(536, 80);
		this.txtNarration.TabIndex = 13;
		this.txtNarration.TextChanged += new System.EventHandler(this.txtNarration_TextChanged);
		// 
		// lblNarration
		// 
		this.lblNarration.Location = new System.Drawing.Point(8, 196);
		this.lblNarration.Name = "lblNarration";
		this.lblNarration.Size = new System.Drawing.Size(320, 16);
		this.lblNarration.TabIndex = 79;
		this.lblNarration.Text = "Narration";
		this.lblNarration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblExpensesNoCaption
		// 
		this.lblExpensesNoCaption.Location = new System.Drawing.Point(8, 32);
		this.lblExpensesNoCaption.Name = "lblExpensesNoCaption";
		this.lblExpensesNoCaption.Size = new System.Drawing.Size(64, 16);
		this.lblExpensesNoCaption.TabIndex = 77;
		this.lblExpensesNoCaption.Text = "Expenses No :";
		this.lblExpensesNoCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblParty
		// 
		this.lblParty.Location = new System.Drawing.Point(8, 8);
		this.lblParty.Name = "lblParty";
		this.lblParty.Size = new System.Drawing.Size(64, 16);
		this.lblParty.TabIndex = 76;
		this.lblParty.Text = "Party :";
		this.lblParty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblExpensesDetails
		// 
		this.lblExpensesDetails.Location = new System.Drawing.Point(80, 32);
		this.lblExpensesDetails.Name = "lblExpensesDetails";
		this.lblExpensesDetails.Size = new System.Drawing.Size(464, 40);
		this.lblExpensesDetails.TabIndex = 109;
		// 
		// lblPartyName
		// 
		this.lblPartyName.Location = new System.Drawing.Point(80, 8);
		this.lblPartyName.Name = "lblPartyName";
		this.lblPartyName.Size = new System.Drawing.Size(464, 16);
		this.lblPartyName.TabIndex = 110;
		this.lblPartyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// grpCharges
		// 
		this.grpCharges.BackColor = System.Drawing.SystemColors.Control;
		this.grpCharges.Controls.Add(this.nudChargesAmount2);
		this.grpCharges.Controls.Add(this.lblChargesAmount2);
		this.grpCharges.Controls.Add(this.nudChargesAmount1);
		this.grpCharges.Controls.Add(this.lblChargesAmount1);
		this.grpCharges.Controls.Add(this.nudChargesRate2);
		this.grpCharges.Controls.Add(this.lblChargesRow2);
		this.grpCharges.Controls.Add(this.nudChargesRate1);
		this.grpCharges.Controls.Add(this.lblChargesRow1);
		this.grpCharges.Location = new System.Drawing.Point(8, 84);
		this.grpCharges.Name = "grpCharges";
		this.grpCharges.Size = new System.Drawing.Size(264, 80);
		this.grpCharges.TabIndex = 120;
		this.grpCharges.TabStop = false;
		this.grpCharges.Text = "Charges";
		// 
		// nudChargesAmount2
		// 
		this.nudChargesAmount2.DecimalPlaces = 2;
		this.nudChargesAmount2.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudChargesAmount2.Location = new System.Drawing.Point(192, 48);
		this.nudChargesAmount2.Maximum = new System.Decimal(new int[] {
															1410065407,
															2,
															0,
															0});
		this.nudChargesAmount2.Name = "nudChargesAmount2";
		this.nudChargesAmount2.Size = new System.Drawing.Size(56, 20);
		this.nudChargesAmount2.TabIndex = 6;
		this.nudChargesAmount2.ValueChanged += new System.EventHandler(this.nudChargesAmount2_ValueChanged);
		// 
		// lblChargesAmount2
		// 
		this.lblChargesAmount2.Location = new System.Drawing.Point(144, 48);
		this.lblChargesAmount2.Name = "lblChargesAmount2";
		this.lblChargesAmount2.Size = new System.Drawing.Size(48, 16);
		this.lblChargesAmount2.TabIndex = 124;
		this.lblChargesAmount2.Text = StringResolver.ResolveString(1740137771);
		this.lblChargesAmount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudChargesAmount1
		// 
		this.nudChargesAmount1.DecimalPlaces = 2;
		this.nudChargesAmount1.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudChargesAmount1.Location = new System.Drawing.Point(192, 24);
		this.nudChargesAmount1.Maximum = new System.Decimal(new int[] {
															1410065407,
															2,
															0,
															0});
		this.nudChargesAmount1.Name = "nudChargesAmount1";
		this.nudChargesAmount1.Size = new System.Drawing.Size(56, 20);
		this.nudChargesAmount1.TabIndex = 4;
		this.nudChargesAmount1.ValueChanged += new System.EventHandler(this.nudChargesAmount1_ValueChanged);
		// 
		// lblChargesAmount1
		// 
		this.lblChargesAmount1.Location = new System.Drawing.Point(144, 24);
		this.lblChargesAmount1.Name = "lblChargesAmount1";
		this.lblChargesAmount1.Size = new System.Drawing.Size(48, 16);
		this.lblChargesAmount1.TabIndex = 122;
		this.lblChargesAmount1.Text = StringResolver.ResolveString(1740137771);
		this.lblChargesAmount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudChargesRate2
		// 
		this.nudChargesRate2.DecimalPlaces = 2;
		this.nudChargesRate2.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudChargesRate2.Location = new System.Drawing.Point(72, 48);
		this.nudChargesRate2.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.nudChargesRate2.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.nudChargesRate2.Name = "nudChargesRate2";
		this.nudChargesRate2.Size = new System.Drawing.Size(56, 20);
		this.nudChargesRate2.TabIndex = 5;
		this.nudChargesRate2.ValueChanged += new System.EventHandler(this.nudChargesRate2_ValueChanged);
		// 
		// lblChargesRow2
		// 
		this.lblChargesRow2.Location = new System.Drawing.Point(8, 48);
		this.lblChargesRow2.Name = "lblChargesRow2";
		this.lblChargesRow2.Size = new System.Drawing.Size(64, 16);
		this.lblChargesRow2.TabIndex = 120;
		this.lblChargesRow2.Text = StringResolver.ResolveString(1740137839);
		this.lblChargesRow2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudChargesRate1
		// 
		this.nudChargesRate1.DecimalPlaces = 2;
		this.nudChargesRate1.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudChargesRate1.Location = new System.Drawing.Point(72, 24);
		this.nudChargesRate1.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.nudChargesRate1.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.nudChargesRate1.Name = "nudChargesRate1";
		this.nudChargesRate1.Size = new System.Drawing.Size(56, 20);
		this.nudChargesRate1.TabIndex = 3;
		this.nudChargesRate1.ValueChanged += new System.EventHandler(this.nudChargesRate1_ValueChanged);
		// 
		// lblChargesRow1
		// 
		this.lblChargesRow1.Location = new System.Drawing.Point(8, 24);
		this.lblChargesRow1.Name = "lblChargesRow1";
		this.lblChargesRow1.Size = new System.Drawing.Size(64, 16);
		this.lblChargesRow1.TabIndex = 118;
		this.lblChargesRow1.Text = "Cash";
		this.lblChargesRow1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// grpAdvices
		// 
		this.grpAdvices.BackColor = System.Drawing.SystemColors.Control;
		this.grpAdvices.Controls.Add(this.nudAdvicesAmount2);
		this.grpAdvices.Controls.Add(this.lblAdvicesAmount2);
		this.grpAdvices.Controls.Add(this.nudAdvicesAmount1);
		this.grpAdvices.Controls.Add(this.lblAdvicesAmount1);
		this.grpAdvices.Controls.Add(this.nudAdvicesRate2);
		this.grpAdvices.Controls.Add(this.lblAdvicesRow2);
		this.grpAdvices.Controls.Add(this.nudAdvicesRate1);
		this.grpAdvices.Controls.Add(this.lblAdvicesRow1);
		this.grpAdvices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.grpAdvices.Location = new System.Drawing.Point(280, 84);
		this.grpAdvices.Name = "grpAdvices";
		this.grpAdvices.Size = new System.Drawing.Size(264, 80);
		this.grpAdvices.TabIndex = 121;
		this.grpAdvices.TabStop = false;
		this.grpAdvices.Text = "Advices";
		// 
		// nudAdvicesAmount2
		// 
		this.nudAdvicesAmount2.DecimalPlaces = 2;
		this.nudAdvicesAmount2.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudAdvicesAmount2.Location = new System.Drawing.Point(192, 48);
		this.nudAdvicesAmount2.Maximum = new System.Decimal(new int[] {
															1410065407,
															2,
															0,
															0});
		this.nudAdvicesAmount2.Name = "nudAdvicesAmount2";
		this.nudAdvicesAmount2.Size = new System.Drawing.Size(56, 20);
		this.nudAdvicesAmount2.TabIndex = 10;
		this.nudAdvicesAmount2.ValueChanged += new System.EventHandler(this.nudAdvicesAmount2_ValueChanged);
		// 
		// lblAdvicesAmount2
		// 
		this.lblAdvicesAmount2.Location = new System.Drawing.Point(144, 48);
		this.lblAdvicesAmount2.Name = "lblAdvicesAmount2";
		this.lblAdvicesAmount2.Size = new System.Drawing.Size(48, 16);
		this.lblAdvicesAmount2.TabIndex = 124;
		this.lblAdvicesAmount2.Text = StringResolver.ResolveString(1740137771);
		this.lblAdvicesAmount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudAdvicesAmount1
		// 
		this.nudAdvicesAmount1.DecimalPlaces = 2;
		this.nudAdvicesAmount1.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudAdvicesAmount1.Location = new System.Drawing.Point(192, 24);
		this.nudAdvicesAmount1.Maximum = new System.Decimal(new int[] {
															1410065407,
															2,
															0,
															0});
		this.nudAdvicesAmount1.Name = "nudAdvicesAmount1";
		this.nudAdvicesAmount1.Size = new System.Drawing.Size(56, 20);
		this.nudAdvicesAmount1.TabIndex = 8;
		this.nudAdvicesAmount1.ValueChanged += new System.EventHandler(this.nudAdvicesAmount1_ValueChanged);
		// 
		// lblAdvicesAmount1
		// 
		this.lblAdvicesAmount1.Location = new System.Drawing.Point(144, 24);
		this.lblAdvicesAmount1.Name = "lblAdvicesAmount1";
		this.lblAdvicesAmount1.Size = new System.Drawing.Size(48, 16);
		this.lblAdvicesAmount1.TabIndex = 122;
		this.lblAdvicesAmount1.Text = StringResolver.ResolveString(1740137771);
		this.lblAdvicesAmount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudAdvicesRate2
		// 
		this.nudAdvicesRate2.DecimalPlaces = 2;
		this.nudAdvicesRate2.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudAdvicesRate2.Location = new System.Drawing.Point(72, 48);
		this.nudAdvicesRate2.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.nudAdvicesRate2.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.nudAdvicesRate2.Name = "nudAdvicesRate2";
		this.nudAdvicesRate2.Size = new System.Drawing.Size(56, 20);
		this.nudAdvicesRate2.TabIndex = 9;
		this.nudAdvicesRate2.ValueChanged += new System.EventHandler(this.nudAdvicesRate2_ValueChanged);
		// 
		// lblAdvicesRow2
		// 
		this.lblAdvicesRow2.Location = new System.Drawing.Point(8, 48);
		this.lblAdvicesRow2.Name = "lblAdvicesRow2";
		this.lblAdvicesRow2.Size = new System.Drawing.Size(64, 16);
		this.lblAdvicesRow2.TabIndex = 120;
		this.lblAdvicesRow2.Text = StringResolver.ResolveString(1740137839);
		this.lblAdvicesRow2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudAdvicesRate1
		// 
		this.nudAdvicesRate1.DecimalPlaces = 2;
		this.nudAdvicesRate1.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudAdvicesRate1.Location = new System.Drawing.Point(72, 24);
		this.nudAdvicesRate1.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.nudAdvicesRate1.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.nudAdvicesRate1.Name = "nudAdvicesRate1";
		this.nudAdvicesRate1.Size = new System.Drawing.Size(56, 20);
		this.nudAdvicesRate1.TabIndex = 7;
		this.nudAdvicesRate1.ValueChanged += new System.EventHandler(this.nudAdvicesRate1_ValueChanged);
		// 
		// lblAdvicesRow1
		// 
		this.lblAdvicesRow1.Location = new System.Drawing.Point(8, 24);
		this.lblAdvicesRow1.Name = "lblAdvicesRow1";
		this.lblAdvicesRow1.Size = new System.Drawing.Size(72, 16);
		this.lblAdvicesRow1.TabIndex = 118;
		this.lblAdvicesRow1.Text = StringResolver.ResolveString(1740137153);
		this.lblAdvicesRow1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudBalanceAmount
		// 
		this.nudBalanceAmount.DecimalPlaces = 2;
		this.nudBalanceAmount.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudBalanceAmount.Location = new System.Drawing.Point(232, 172);
		this.nudBalanceAmount.Maximum = new System.Decimal(new int[] {
															1410065407,
															2,
															0,
															0});
		this.nudBalanceAmount.Name = "nudBalanceAmount";
		this.nudBalanceAmount.Size = new System.Drawing.Size(56, 20);
		this.nudBalanceAmount.TabIndex = 12;
		this.nudBalanceAmount.ValueChanged += new System.EventHandler(this.nudBalanceAmount_ValueChanged);
		// 
		// lblBalanceAmount
		// 
		this.lblBalanceAmount.Location = new System.Drawing.Point(184, 172);
		this.lblBalanceAmount.Name = "lblBalanceAmount";
		this.lblBalanceAmount.Size = new System.Drawing.Size(48, 16);
		this.lblBalanceAmount.TabIndex = 132;
		this.lblBalanceAmount.Text = StringResolver.ResolveString(1740137771);
		this.lblBalanceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudBalanceRate
		// 
		this.nudBalanceRate.DecimalPlaces = 2;
		this.nudBalanceRate.Increment = new System.Decimal(new int[] {
															  25,
															  0,
															  0,
															  131072});
		this.nudBalanceRate.Location = new System.Drawing.Point(80, 172);
		this.nudBalanceRate.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.nudBalanceRate.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.nudBalanceRate.Name = "nudBalanceRate";
		this.nudBalanceRate.Size = new System.Drawing.Size(56, 20);
		this.nudBalanceRate.TabIndex = 11;
		this.nudBalanceRate.ValueChanged += new System.EventHandler(this.nudBalanceRate_ValueChanged);
		// 
		// lblBalance
		// 
		this.lblBalance.Location = new System.Drawing.Point(16, 172);
		this.lblBalance.Name = "lblBalance";
		this.lblBalance.Size = new System.Drawing.Size(56, 16);
		this.lblBalance.TabIndex = 130;
		this.lblBalance.Text = "Balance";
		this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblJobs
		// 
		this.lblJobs.Location = new System.Drawing.Point(144, 172);
		this.lblJobs.Name = "lblJobs";
		this.lblJobs.Size = new System.Drawing.Size(40, 16);
		this.lblJobs.TabIndex = 133;
		this.lblJobs.Text = "Jobs";
		this.lblJobs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Image = ((System.Drawing.Image)(ImageResources.arc()));
		this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnCancel.Location = new System.Drawing.Point(296, 300);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 14;
		this.btnCancel.Text = "Cancel ";
		this.btnCancel.WRequestConfirmation=true;
		this.btnCancel.WUnsavedChangesExist=false;
		// 
		// RecordEditForm3
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(555, 331);
		this.Controls.Add(this.lblExpensesDetails);
		this.Controls.Add(this.cmbExpensesNo);
		this.Controls.Add(this.lblExpensesNo);
		this.Controls.Add(this.lblJobs);
		this.Controls.Add(this.nudBalanceAmount);
		this.Controls.Add(this.lblBalanceAmount);
		this.Controls.Add(this.nudBalanceRate);
		this.Controls.Add(this.lblBalance);
		this.Controls.Add(this.grpAdvices);
		this.Controls.Add(this.grpCharges);
		this.Controls.Add(this.lblPartyName);
		this.Controls.Add(this.lblDate);
		this.Controls.Add(this.dtpDate);
		this.Controls.Add(this.btnPrint);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.txtNarration);
		this.Controls.Add(this.lblNarration);
		this.Controls.Add(this.lblExpensesNoCaption);
		this.Controls.Add(this.lblParty);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = StringResolver.ResolveString(1740137038);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Expenses Declaration Entry ";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordEditForm3_FormClosing);
		this.Load += new System.EventHandler(this.RecordEditForm3_Load);
		this.grpCharges.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.nudChargesAmount2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesAmount1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesRate2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudChargesRate1)).EndInit();
		this.grpAdvices.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesAmount2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesAmount1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesRate2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudAdvicesRate1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudBalanceAmount)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudBalanceRate)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	private void RecordEditForm3_Load(object sender,System.EventArgs e)
	{
		new OptionsForm2();
		lblPartyName.Text=FirstValue;
		lblExpensesDetails.Text=SecondValue;
		lblJobs.Text=ConceptData.GetShortCode();

		try
		{
			if(passExpenses)
			{
				this.Text=StringResolver.ResolveString(1740137400)+RecordTitle;

				SqlCommand sql_command=new SqlCommand("ExpenseRemittance_SelectByID",AldaTor.WDatabaseOptions.sqlConAldaTor);
				sql_command.CommandType=CommandType.StoredProcedure;
				sql_command.Parameters.Add("@ExpenseRemittanceID",SqlDbType.Int).Value=Convert.ToInt32(partyId);
				// The result of the open call is not checked here; if the connection stays closed,
				// ExecuteReader throws and the catch below handles it.
				AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
				SqlDataReader result_reader=sql_command.ExecuteReader();
				// The result of Read is ignored; when no row matches, the first column lookup
				// throws InvalidOperationException, so the catch shows the error and OK is
				// disabled.
				result_reader.Read();

				// This mode fills only five amount boxes; the date, the rates and the narration
				// keep their designer defaults, and the date picker starts on the current date.
				nudChargesAmount1.Text	=result_reader[result_reader.GetOrdinal(StringResolver.ResolveString(1740127315))].ToString();
				nudChargesAmount2.Text	=result_reader[result_reader.GetOrdinal(StringResolver.ResolveString(1740127667))].ToString();
				nudAdvicesAmount1.Text	=result_reader[result_reader.GetOrdinal(StringResolver.ResolveString(1740127648))].ToString();
				nudAdvicesAmount2.Text	=result_reader[result_reader.GetOrdinal(StringResolver.ResolveString(1740127646))].ToString();
				nudBalanceAmount.Text	=result_reader[result_reader.GetOrdinal(StringResolver.ResolveString(1740127719))].ToString();

				result_reader.Close();
			}
			else
			{
				this.Text=StringResolver.ResolveString(1740137470);

				SqlCommand sql_command=new SqlCommand(StringResolver.ResolveString(1740137412),AldaTor.WDatabaseOptions.sqlConAldaTor);
				sql_command.CommandType=CommandType.StoredProcedure;
				sql_command.Parameters.Add(StringResolver.ResolveString(1740143547),SqlDbType.Int).Value=Convert.ToInt32(partyId);
				AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
				SqlDataReader result_reader=sql_command.ExecuteReader();
				result_reader.Read();

				// The value goes through its string form and Convert.ToDateTime in the current
				// culture; a NULL date yields an empty string and a FormatException.
				dtpDate.Value	=Convert.ToDateTime(result_reader[result_reader.GetOrdinal("Date")].ToString());

				// Each column goes to the same control that OK sends under the parameter of the
				// same name, so a load followed by a save round-trips every column; keep this list
				// and both parameter lists in step.
				nudChargesRate1.Text	=result_reader[result_reader.GetOrdinal("CashVAT")].ToString();
				nudChargesAmount1.Text	=result_reader[result_reader.GetOrdinal("Cash")].ToString();
				nudChargesRate2.Text	=result_reader[result_reader.GetOrdinal("CashTDS")].ToString();

				nudChargesAmount2.Text	=result_reader[result_reader.GetOrdinal("ChequeVAT")].ToString();
				nudAdvicesRate1.Text	=result_reader[result_reader.GetOrdinal("ChequeAmount")].ToString();
				nudAdvicesAmount1.Text	=result_reader[result_reader.GetOrdinal("ChequeTDS")].ToString();

				nudAdvicesRate2.Text	=result_reader[result_reader.GetOrdinal("ChequeReceived")].ToString();
				nudAdvicesAmount2.Text	=result_reader[result_reader.GetOrdinal("AdvanceReceived")].ToString();
				nudBalanceRate.Text	=result_reader[result_reader.GetOrdinal("Payment")].ToString();

				nudBalanceAmount.Text	=result_reader[result_reader.GetOrdinal("CashBalance")].ToString();
				txtNarration.Text	=result_reader[result_reader.GetOrdinal("ExpensesNarration")].ToString();

				result_reader.Close();
			}
		}
		catch(Exception exc)
		{
			WError.Show(System.Environment.StackTrace,exc,1000);
			this.Cursor=Cursors.Default;
			// After a failed load only Cancel remains, so fields that were left partly filled
			// cannot be written back.
			btnOk.Enabled=false;
		}
		finally
		{
			// Runs on success and on failure alike, so the shared connection is never left open by
			// this form.
			AldaTor.WDatabaseOptions.SqlConAldaTorClose();
		}

		btnCancel.Initialise(this.Name);
	}

	private void btnOk_Click(object sender,System.EventArgs e)
	{
		try
		{
			if(passExpenses)
			{
				SqlCommand sql_command=new SqlCommand("ExpenseRemittance_Insert",AldaTor.WDatabaseOptions.sqlConAldaTor);
				sql_command.CommandType=CommandType.StoredProcedure;
				// The insert reuses the id that selected the row in Load, passed under the same
				// parameter name.
				sql_command.Parameters.Add("@ExpenseRemittanceID",SqlDbType.Int).Value=Convert.ToInt32(partyId);
				sql_command.Parameters.Add("@Date",SqlDbType.DateTime).Value=dtpDate.Value;
				sql_command.Parameters.Add("@CashVAT",SqlDbType.Real).Value=nudChargesRate1.Value;
				sql_command.Parameters.Add("@Cash",SqlDbType.Money).Value=nudChargesAmount1.Value;
				sql_command.Parameters.Add("@CashTDS",SqlDbType.Real).Value=nudChargesRate2.Value;
				sql_command.Parameters.Add("@ChequeVAT",SqlDbType.Money).Value=nudChargesAmount2.Value;
				sql_command.Parameters.Add("@ChequeAmount",SqlDbType.Real).Value=nudAdvicesRate1.Value;
				sql_command.Parameters.Add("@ChequeTDS",SqlDbType.Money).Value=nudAdvicesAmount1.Value;
				sql_command.Parameters.Add("@ChequeReceived",SqlDbType.Real).Value=nudAdvicesRate2.Value;
				sql_command.Parameters.Add("@AdvanceReceived",SqlDbType.Money).Value=nudAdvicesAmount2.Value;
				sql_command.Parameters.Add("@Payment",SqlDbType.Real).Value=nudBalanceRate.Value;
				sql_command.Parameters.Add("@CashBalance",SqlDbType.Money).Value=nudBalanceAmount.Value;
				sql_command.Parameters.Add("@ExpensesNarration",SqlDbType.Text).Value=txtNarration.Text;
				// Remarks is always sent empty; no control on this form edits it.
				sql_command.Parameters.Add("@Remarks",SqlDbType.Text).Value=String.Empty;
				AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
				sql_command.ExecuteNonQuery();
			}
			else
			{
				SqlCommand sql_command=new SqlCommand("ExpenseRemittance_Update",AldaTor.WDatabaseOptions.sqlConAldaTor);
				sql_command.CommandType=CommandType.StoredProcedure;
				// Uses the same resolved parameter name as the read in Load, so both calls key on
				// the same id.
				sql_command.Parameters.Add(StringResolver.ResolveString(1740143547),SqlDbType.Int).Value=Convert.ToInt32(partyId);
				sql_command.Parameters.Add("@Date",SqlDbType.DateTime).Value=dtpDate.Value;
				sql_command.Parameters.Add("@CashVAT",SqlDbType.Real).Value=nudChargesRate1.Value;
				sql_command.Parameters.Add("@Cash",SqlDbType.Money).Value=nudChargesAmount1.Value;
				sql_command.Parameters.Add("@CashTDS",SqlDbType.Real).Value=nudChargesRate2.Value;
				sql_command.Parameters.Add("@ChequeVAT",SqlDbType.Money).Value=nudChargesAmount2.Value;
				sql_command.Parameters.Add("@ChequeAmount",SqlDbType.Real).Value=nudAdvicesRate1.Value;
				sql_command.Parameters.Add("@ChequeTDS",SqlDbType.Money).Value=nudAdvicesAmount1.Value;
				sql_command.Parameters.Add("@ChequeReceived",SqlDbType.Real).Value=nudAdvicesRate2.Value;
				sql_command.Parameters.Add("@AdvanceReceived",SqlDbType.Money).Value=nudAdvicesAmount2.Value;
				sql_command.Parameters.Add("@Payment",SqlDbType.Real).Value=nudBalanceRate.Value;
				sql_command.Parameters.Add("@CashBalance",SqlDbType.Money).Value=nudBalanceAmount.Value;
				sql_command.Parameters.Add("@ExpensesNarration",SqlDbType.Text).Value=txtNarration.Text;
				sql_command.Parameters.Add("@Remarks",SqlDbType.Text).Value=String.Empty;
				AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
				sql_command.ExecuteNonQuery();
			}
			// Setting the result closes the modal form; it is reached only when ExecuteNonQuery
			// did not throw, so after a failure the form stays open with the entries intact.
			this.DialogResult=DialogResult.OK;
		}
		catch(Exception exc)
		{
			WError.Show(System.Environment.StackTrace,exc,1000);
			this.Cursor=Cursors.Default;
		}
		finally
		{
			AldaTor.WDatabaseOptions.SqlConAldaTorClose();
		}
	}

	#region Run Time Events

	/// <summary>
	/// The designer hides this button, so the handler can run only if the button is made visible.
	/// </summary>
	private void btnPrint_Click(object sender,System.EventArgs e)
	{

	}

	private void cmbExpensesNo_SelectedIndexChanged(object sender,System.EventArgs e)
	{
		// The combo box is hidden and nothing in this class fills it, so this fires only if
		// another piece of code fills it and makes it visible.
		btnCancel.WUnsavedChangesExist=true;
	}

	private void dtpDate_ValueChanged(object sender,System.EventArgs e)
	{
		// Every value and text handler below sets the same flag; nothing in this class resets it
		// to the designer's false.
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudChargesRate1_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudChargesRate2_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudChargesAmount1_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudChargesAmount2_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudAdvicesRate1_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudAdvicesRate2_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudAdvicesAmount1_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudAdvicesAmount2_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudBalanceRate_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void nudBalanceAmount_ValueChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	private void txtNarration_TextChanged(object sender,System.EventArgs e)
	{
		btnCancel.WUnsavedChangesExist=true;
	}

	#endregion

	private void RecordEditForm3_FormClosing(object sender,System.Windows.Forms.FormClosingEventArgs e)
	{
		// Runs on every close, before the cancel check, whether or not the close then goes ahead.
		btnCancel.SaveOptions();

		// Closing with the close box or the Cancel button leaves DialogResult as Cancel; if
		// CancelOk returns false the close is stopped and the form stays open. A close after a
		// successful OK skips the check.
		if(this.DialogResult==DialogResult.Cancel && !btnCancel.CancelOk())
			e.Cancel=true;
	}
}
