/*
 * Edits one booking record's quantities, date, note and component text in a fixed dialog that
 * calls stored procedures over the shared AldaTor connection. The constructor points that
 * connection at the given connection string and stores whether the entry is new and which number
 * it refers to. The caller also sets the public title, header and details fields before the form
 * loads, because Load copies them into the window. Load fills the controls from an existing
 * record, and the OK button writes them back through an insert or an update procedure. Every edit
 * handler flags unsaved changes on the cancel button, and FormClosing consults that button before
 * a cancelled close goes ahead.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Design;
using System.Drawing;
using AldaTor;

public sealed class EntryEditorForm : Form
{
	
	private Label laenderkennziffernLabel;
	
	private Label drahtlosLabel;
	
	private Label offsetLabel;
	
	private DateTimePicker referenzdatumDateTimePicker1;
	
	private Label dateiLabel2;
	
	private Label bemerkungLabel2;
	
	private Label waehrungLabel2;
	
	private Button uebernehmenButton;
	
	private WCancelButton abbrechenButton;
	
	private Button sucheButton;
	
	private Label referenzdatumLabel;
	
	private IContainer components;

	/// <summary>
	/// True selects the insert procedure and skips loading in Load; false loads and later updates
	/// an existing record.
	/// </summary>
	private bool isNewEntry;
	/// <summary>
	/// Parsed with Convert.ToInt32 in Load and on save. It is the record ID when editing, and the
	/// number passed to the insert procedure for a new entry. A non-numeric string throws inside
	/// the try blocks and is reported through WError.
	/// </summary>
	private string datenummer;
	/// <summary>
	/// Appended after "Buchung " to form the window title, for new entries only.
	/// </summary>
	public string recordTitle;
	/// <summary>
	/// Shown in laenderkennziffernLabel when the form loads.
	/// </summary>
	public string headerText;
	/// <summary>
	/// Shown in drahtlosLabel when the form loads.
	/// </summary>
	public string detailsText;
	private Label fachLabel;
	private TextBox dateiTextBox;
	private TextBox bemerkungTextBox;
	private NumericUpDown mengeNumericUpDown;
	private Label mengeLabel;
	private GroupBox groupBoxMasseinheit;
	private Label staafsLabel;
	private NumericUpDown einheitNumericUpDown;
	private Label einheitLabel;
	private GroupBox groupBoxGrundstoff;
	private Label grundStaafsLabel;
	private Label laenge1Label;
	private NumericUpDown staffelNumericUpDown;
	private NumericUpDown grundStaafsNumericUpDown;
	private NumericUpDown grundEinheitNumericUpDown;
	private NumericUpDown gebuehrNumericUpDown;
	private NumericUpDown staafsNumericUpDown;
	private Label bemerkungLabel;
	/// <summary>
	/// The connection string is set on a static connection that every user of WDatabaseOptions
	/// shares, so the form constructed last decides the database for all of them.
	/// </summary>
	public EntryEditorForm(bool pNewEntry, string pConnectionString, string pDatenummer)
	{
        InitializeComponent();
		AldaTor.WDatabaseOptions.sqlConAldaTor.ConnectionString = pConnectionString;
        isNewEntry = pNewEntry;
        datenummer = pDatenummer;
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
	/// Each NumericUpDown gets two decimal places, a maximum of 9999999, the default minimum of
	/// zero and an increment of 0.25 (decimal bits 25 with scale 2). Assigning a value outside 0 to
	/// 9999999 therefore throws. The cancel button starts with WUnsavedChangesExist set to true and
	/// returns DialogResult.Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryEditorForm));
		this.laenderkennziffernLabel = new System.Windows.Forms.Label();
		this.drahtlosLabel = new System.Windows.Forms.Label();
		this.offsetLabel = new System.Windows.Forms.Label();
		this.referenzdatumDateTimePicker1 = new System.Windows.Forms.DateTimePicker();
		this.bemerkungTextBox = new System.Windows.Forms.TextBox();
		this.bemerkungLabel = new System.Windows.Forms.Label();
		this.dateiLabel2 = new System.Windows.Forms.Label();
		this.waehrungLabel2 = new System.Windows.Forms.Label();
		this.fachLabel = new System.Windows.Forms.Label();
		this.uebernehmenButton = new System.Windows.Forms.Button();
		this.dateiTextBox = new System.Windows.Forms.TextBox();
		this.bemerkungLabel2 = new System.Windows.Forms.Label();
		this.mengeNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.mengeLabel = new System.Windows.Forms.Label();
		this.groupBoxMasseinheit = new System.Windows.Forms.GroupBox();
		this.staafsLabel = new System.Windows.Forms.Label();
		this.einheitNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.einheitLabel = new System.Windows.Forms.Label();
		this.referenzdatumLabel = new System.Windows.Forms.Label();
		this.groupBoxGrundstoff = new System.Windows.Forms.GroupBox();
		this.staafsNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.gebuehrNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.grundEinheitNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.grundStaafsNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.staffelNumericUpDown = new System.Windows.Forms.NumericUpDown();
		this.laenge1Label = new System.Windows.Forms.Label();
		this.grundStaafsLabel = new System.Windows.Forms.Label();
		this.sucheButton = new System.Windows.Forms.Button();
		this.abbrechenButton = new AldaTor.WCancelButton();
		((System.ComponentModel.ISupportInitialize)(this.mengeNumericUpDown)).BeginInit();
		this.groupBoxMasseinheit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.einheitNumericUpDown)).BeginInit();
		this.groupBoxGrundstoff.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.staafsNumericUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gebuehrNumericUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grundEinheitNumericUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grundStaafsNumericUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.staffelNumericUpDown)).BeginInit();
		this.SuspendLayout();
		// 
		// laenderkennziffernLabel
		// 
		this.laenderkennziffernLabel.Location = new System.Drawing.Point(80, 8);
		this.laenderkennziffernLabel.Name = "laenderkennziffernLabel";
		this.laenderkennziffernLabel.Size = new System.Drawing.Size(432, 16);
		this.laenderkennziffernLabel.TabIndex = 118;
		this.laenderkennziffernLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// drahtlosLabel
		// 
		this.drahtlosLabel.Location = new System.Drawing.Point(80, 32);
		this.drahtlosLabel.Name = "drahtlosLabel";
		this.drahtlosLabel.Size = new System.Drawing.Size(432, 40);
		this.drahtlosLabel.TabIndex = 117;
		// 
		// offsetLabel
		// 
		this.offsetLabel.Location = new System.Drawing.Point(280, 200);
		this.offsetLabel.Name = "offsetLabel";
		this.offsetLabel.Size = new System.Drawing.Size(32, 16);
		this.offsetLabel.TabIndex = 116;
		this.offsetLabel.Text = "Offset";
		this.offsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// referenzdatumDateTimePicker1
		// 
		this.referenzdatumDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.referenzdatumDateTimePicker1.Location = new System.Drawing.Point(360, 200);
		this.referenzdatumDateTimePicker1.Name = "referenzdatumDateTimePicker1";
		this.referenzdatumDateTimePicker1.Size = new System.Drawing.Size(128, 20);
		this.referenzdatumDateTimePicker1.TabIndex = 8;
		this.referenzdatumDateTimePicker1.ValueChanged += new System.EventHandler(this.referenzdatumDateTimePicker1_ValueChanged);
		// 
		// bemerkungTextBox
		// 
		this.bemerkungTextBox.Location = new System.Drawing.Point(8, 248);
		this.bemerkungTextBox.Multiline = true;
		this.bemerkungTextBox.Name = "bemerkungTextBox";
		this.bemerkungTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.bemerkungTextBox.Size = new System.Drawing.Size(504, 40);
		this.bemerkungTextBox.TabIndex = 9;
		this.bemerkungTextBox.TextChanged += new System.EventHandler(this.bemerkungTextBox_TextChanged);
		// 
		// bemerkungLabel
		// 
		this.bemerkungLabel.Location = new System.Drawing.Point(8, 232);
		this.bemerkungLabel.Name = "bemerkungLabel";
		this.bemerkungLabel.Size = new System.Drawing.Size(320, 16);
		this.bemerkungLabel.TabIndex = 113;
		this.bemerkungLabel.Text = "Bemerkung (nur echte Umlaute)";
		this.bemerkungLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// dateiLabel2
		// 
		this.dateiLabel2.Location = new System.Drawing.Point(8, 32);
		this.dateiLabel2.Name = "dateiLabel2";
		this.dateiLabel2.Size = new System.Drawing.Size(64, 16);
		this.dateiLabel2.TabIndex = 112;
		this.dateiLabel2.Text = "Waehrung";
		this.dateiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// waehrungLabel2
		// 
		this.waehrungLabel2.Location = new System.Drawing.Point(8, 8);
		this.waehrungLabel2.Name = "waehrungLabel2";
		this.waehrungLabel2.Size = new System.Drawing.Size(64, 16);
		this.waehrungLabel2.TabIndex = 111;
		this.waehrungLabel2.Text = "Land";
		this.waehrungLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// fachLabel
		// 
		this.fachLabel.Location = new System.Drawing.Point(8, 296);
		this.fachLabel.Name = "fachLabel";
		this.fachLabel.Size = new System.Drawing.Size(320, 16);
		this.fachLabel.TabIndex = 122;
		this.fachLabel.Text = "Gebäudefach Nummer für PN (10 Ziffern, sonst nichts)";
		this.fachLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// uebernehmenButton
		// 
		this.uebernehmenButton.Image = ((System.Drawing.Image)(ImageResources.aqu()));
		this.uebernehmenButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uebernehmenButton.Location = new System.Drawing.Point(440, 392);
		this.uebernehmenButton.Name = "uebernehmenButton";
		this.uebernehmenButton.Size = new System.Drawing.Size(75, 23);
		this.uebernehmenButton.TabIndex = 13;
		this.uebernehmenButton.Text = "       &OK";
		this.uebernehmenButton.Click += new System.EventHandler(this.uebernehmenButton_Click);
		// 
		// dateiTextBox
		// 
		this.dateiTextBox.Location = new System.Drawing.Point(8, 312);
		this.dateiTextBox.Multiline = true;
		this.dateiTextBox.Name = "dateiTextBox";
		this.dateiTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.dateiTextBox.Size = new System.Drawing.Size(504, 72);
		this.dateiTextBox.TabIndex = 10;
		this.dateiTextBox.TextChanged += new System.EventHandler(this.dateiTextBox_TextChanged);
		// 
		// bemerkungLabel2
		// 
		this.bemerkungLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.bemerkungLabel2.Location = new System.Drawing.Point(8, 80);
		this.bemerkungLabel2.Name = "bemerkungLabel2";
		this.bemerkungLabel2.Size = new System.Drawing.Size(56, 16);
		this.bemerkungLabel2.TabIndex = 124;
		this.bemerkungLabel2.Text = "Staffel";
		this.bemerkungLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mengeNumericUpDown
		// 
		this.mengeNumericUpDown.DecimalPlaces = 2;
		this.mengeNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.mengeNumericUpDown.Location = new System.Drawing.Point(96, 200);
		this.mengeNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.mengeNumericUpDown.Name = "mengeNumericUpDown";
		this.mengeNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.mengeNumericUpDown.TabIndex = 7;
		this.mengeNumericUpDown.ValueChanged += new System.EventHandler(this.mengeNumericUpDown_ValueChanged);
		// 
		// mengeLabel
		// 
		this.mengeLabel.Location = new System.Drawing.Point(16, 200);
		this.mengeLabel.Name = "mengeLabel";
		this.mengeLabel.Size = new System.Drawing.Size(64, 16);
		this.mengeLabel.TabIndex = 136;
		this.mengeLabel.Text = "Menge";
		this.mengeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// groupBoxMasseinheit
		// 
		this.groupBoxMasseinheit.BackColor = System.Drawing.SystemColors.Control;
		this.groupBoxMasseinheit.Controls.Add(this.staafsNumericUpDown);
		this.groupBoxMasseinheit.Controls.Add(this.staafsLabel);
		this.groupBoxMasseinheit.Controls.Add(this.einheitNumericUpDown);
		this.groupBoxMasseinheit.Controls.Add(this.einheitLabel);
		this.groupBoxMasseinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.groupBoxMasseinheit.Location = new System.Drawing.Point(264, 112);
		this.groupBoxMasseinheit.Name = "groupBoxMasseinheit";
		this.groupBoxMasseinheit.Size = new System.Drawing.Size(248, 80);
		this.groupBoxMasseinheit.TabIndex = 135;
		this.groupBoxMasseinheit.TabStop = false;
		this.groupBoxMasseinheit.Text = "Maßeinheit";
		// 
		// staafsLabel
		// 
		this.staafsLabel.Location = new System.Drawing.Point(8, 48);
		this.staafsLabel.Name = "staafsLabel";
		this.staafsLabel.Size = new System.Drawing.Size(64, 16);
		this.staafsLabel.TabIndex = 120;
		this.staafsLabel.Text = "Staafs";
		this.staafsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// einheitNumericUpDown
		// 
		this.einheitNumericUpDown.DecimalPlaces = 2;
		this.einheitNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.einheitNumericUpDown.Location = new System.Drawing.Point(96, 24);
		this.einheitNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.einheitNumericUpDown.Name = "einheitNumericUpDown";
		this.einheitNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.einheitNumericUpDown.TabIndex = 4;
		this.einheitNumericUpDown.ValueChanged += new System.EventHandler(this.einheitNumericUpDown_ValueChanged);
		// 
		// einheitLabel
		// 
		this.einheitLabel.Location = new System.Drawing.Point(8, 24);
		this.einheitLabel.Name = "einheitLabel";
		this.einheitLabel.Size = new System.Drawing.Size(72, 16);
		this.einheitLabel.TabIndex = 118;
		this.einheitLabel.Text = "Einheit";
		this.einheitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// referenzdatumLabel
		// 
		this.referenzdatumLabel.Location = new System.Drawing.Point(8, 24);
		this.referenzdatumLabel.Name = "referenzdatumLabel";
		this.referenzdatumLabel.Size = new System.Drawing.Size(64, 16);
		this.referenzdatumLabel.TabIndex = 118;
		this.referenzdatumLabel.Text = "Einheit";
		this.referenzdatumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// groupBoxGrundstoff
		// 
		this.groupBoxGrundstoff.BackColor = System.Drawing.SystemColors.Control;
		this.groupBoxGrundstoff.Controls.Add(this.grundEinheitNumericUpDown);
		this.groupBoxGrundstoff.Controls.Add(this.grundStaafsNumericUpDown);
		this.groupBoxGrundstoff.Controls.Add(this.grundStaafsLabel);
		this.groupBoxGrundstoff.Controls.Add(this.referenzdatumLabel);
		this.groupBoxGrundstoff.Location = new System.Drawing.Point(8, 112);
		this.groupBoxGrundstoff.Name = "groupBoxGrundstoff";
		this.groupBoxGrundstoff.Size = new System.Drawing.Size(248, 80);
		this.groupBoxGrundstoff.TabIndex = 134;
		this.groupBoxGrundstoff.TabStop = false;
		this.groupBoxGrundstoff.Text = "Grundbetrag/Gebühr";
		// 
		// staafsNumericUpDown
		// 
		this.staafsNumericUpDown.DecimalPlaces = 2;
		this.staafsNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.staafsNumericUpDown.Location = new System.Drawing.Point(96, 48);
		this.staafsNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.staafsNumericUpDown.Name = "staafsNumericUpDown";
		this.staafsNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.staafsNumericUpDown.TabIndex = 6;
		this.staafsNumericUpDown.ValueChanged += new System.EventHandler(this.staafsNumericUpDown_ValueChanged);
		// 
		// gebuehrNumericUpDown
		// 
		this.gebuehrNumericUpDown.DecimalPlaces = 2;
		this.gebuehrNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.gebuehrNumericUpDown.Location = new System.Drawing.Point(360, 80);
		this.gebuehrNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.gebuehrNumericUpDown.Name = "gebuehrNumericUpDown";
		this.gebuehrNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.gebuehrNumericUpDown.TabIndex = 2;
		this.gebuehrNumericUpDown.ValueChanged += new System.EventHandler(this.gebuehrNumericUpDown_ValueChanged);
		// 
		// grundEinheitNumericUpDown
		// 
		this.grundEinheitNumericUpDown.DecimalPlaces = 2;
		this.grundEinheitNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.grundEinheitNumericUpDown.Location = new System.Drawing.Point(88, 24);
		this.grundEinheitNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.grundEinheitNumericUpDown.Name = "grundEinheitNumericUpDown";
		this.grundEinheitNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.grundEinheitNumericUpDown.TabIndex = 3;
		this.grundEinheitNumericUpDown.ValueChanged += new System.EventHandler(this.grundEinheitNumericUpDown_ValueChanged);
		// 
		// grundStaafsNumericUpDown
		// 
		this.grundStaafsNumericUpDown.DecimalPlaces = 2;
		this.grundStaafsNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.grundStaafsNumericUpDown.Location = new System.Drawing.Point(88, 48);
		this.grundStaafsNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.grundStaafsNumericUpDown.Name = "grundStaafsNumericUpDown";
		this.grundStaafsNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.grundStaafsNumericUpDown.TabIndex = 5;
		this.grundStaafsNumericUpDown.ValueChanged += new System.EventHandler(this.grundStaafsNumericUpDown_ValueChanged);
		// 
		// staffelNumericUpDown
		// 
		this.staffelNumericUpDown.DecimalPlaces = 2;
		this.staffelNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.staffelNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
		this.staffelNumericUpDown.Location = new System.Drawing.Point(96, 80);
		this.staffelNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
		this.staffelNumericUpDown.Name = "staffelNumericUpDown";
		this.staffelNumericUpDown.Size = new System.Drawing.Size(128, 20);
		this.staffelNumericUpDown.TabIndex = 1;
		this.staffelNumericUpDown.ValueChanged += new System.EventHandler(this.staffelNumericUpDown_ValueChanged);
		// 
		// laenge1Label
		// 
		this.laenge1Label.Location = new System.Drawing.Point(272, 80);
		this.laenge1Label.Name = "laenge1Label";
		this.laenge1Label.Size = new System.Drawing.Size(56, 16);
		this.laenge1Label.TabIndex = 141;
		this.laenge1Label.Text = "Gebühr";
		this.laenge1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// grundStaafsLabel
		// 
		this.grundStaafsLabel.Location = new System.Drawing.Point(8, 48);
		this.grundStaafsLabel.Name = "grundStaafsLabel";
		this.grundStaafsLabel.Size = new System.Drawing.Size(64, 16);
		this.grundStaafsLabel.TabIndex = 120;
		this.grundStaafsLabel.Text = "Staafs";
		this.grundStaafsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// sucheButton
		// 
		this.sucheButton.Image = ((System.Drawing.Image)(ImageResources.aqk()));
		this.sucheButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sucheButton.Location = new System.Drawing.Point(352, 392);
		this.sucheButton.Name = "sucheButton";
		this.sucheButton.Size = new System.Drawing.Size(75, 23);
		this.sucheButton.TabIndex = 12;
		this.sucheButton.Text = "    &Find";
		this.sucheButton.Visible = false;
		// 
		// abbrechenButton
		// 
		this.abbrechenButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.abbrechenButton.Image = ((System.Drawing.Image)(ImageResources.arc()));
		this.abbrechenButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.abbrechenButton.Location = new System.Drawing.Point(264, 392);
		this.abbrechenButton.Name = "abbrechenButton";
		this.abbrechenButton.Size = new System.Drawing.Size(75, 23);
		this.abbrechenButton.TabIndex = 11;
		this.abbrechenButton.Text = "    &Cancel";
		this.abbrechenButton.WRequestConfirmation = true;
		this.abbrechenButton.WUnsavedChangesExist = true;
		// 
		// EntryEditorForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(528, 421);
		this.Controls.Add(this.gebuehrNumericUpDown);
		this.Controls.Add(this.laenge1Label);
		this.Controls.Add(this.staffelNumericUpDown);
		this.Controls.Add(this.mengeNumericUpDown);
		this.Controls.Add(this.mengeLabel);
		this.Controls.Add(this.groupBoxMasseinheit);
		this.Controls.Add(this.groupBoxGrundstoff);
		this.Controls.Add(this.bemerkungLabel2);
		this.Controls.Add(this.dateiTextBox);
		this.Controls.Add(this.bemerkungTextBox);
		this.Controls.Add(this.fachLabel);
		this.Controls.Add(this.sucheButton);
		this.Controls.Add(this.abbrechenButton);
		this.Controls.Add(this.uebernehmenButton);
		this.Controls.Add(this.laenderkennziffernLabel);
		this.Controls.Add(this.drahtlosLabel);
		this.Controls.Add(this.offsetLabel);
		this.Controls.Add(this.referenzdatumDateTimePicker1);
		this.Controls.Add(this.bemerkungLabel);
		this.Controls.Add(this.dateiLabel2);
		this.Controls.Add(this.waehrungLabel2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ao";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Masse and Einheiten";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EntryEditorForm_FormClosing);
		this.Load += new System.EventHandler(this.EntryEditorForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.mengeNumericUpDown)).EndInit();
		this.groupBoxMasseinheit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.einheitNumericUpDown)).EndInit();
		this.groupBoxGrundstoff.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.staafsNumericUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gebuehrNumericUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grundEinheitNumericUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grundStaafsNumericUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.staffelNumericUpDown)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	
	private void EntryEditorForm_Load(object sender, System.EventArgs e)
	{
		this.laenderkennziffernLabel.Text = this.headerText;
        this.drahtlosLabel.Text = this.detailsText;
        try
        {
            // A new entry has nothing stored yet, so only the title is set and the controls keep
            // their designer defaults: zeros, empty text and the picker's current date.
            if (this.isNewEntry)
            {
                this.Text = "Buchung " + this.recordTitle;
            }
            else
            {
                this.Text = "Masse and Einheiten";
                AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
                // Apart from the ID and the return value, every parameter is an output, so the
                // record comes back through parameters rather than a result set. The two VarChar
                // outputs hold at most 1024 characters.
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("InhaltFuerMassEunitButtonClick", AldaTor.WDatabaseOptions.sqlConAldaTor);
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@ibuc_ID", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(this.datenummer);
                // ExecuteNonQuery fills this return-value parameter, and the check below reads it.
                sqlCommand.Parameters.Add("@oRetVal", System.Data.SqlDbType.Int);
                sqlCommand.Parameters["@oRetVal"].Direction = System.Data.ParameterDirection.ReturnValue;
                sqlCommand.Parameters.Add("@ibuc_referenzdatum", System.Data.SqlDbType.DateTime);
                sqlCommand.Parameters["@ibuc_referenzdatum"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_menge", System.Data.SqlDbType.Money);
                sqlCommand.Parameters["@ibuc_menge"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_staffel", System.Data.SqlDbType.Real);
                sqlCommand.Parameters["@ibuc_staffel"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_hypognathus", System.Data.SqlDbType.Real);
                sqlCommand.Parameters["@ibuc_hypognathus"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_bark", System.Data.SqlDbType.Real);
                sqlCommand.Parameters["@ibuc_bark"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_cascadia", System.Data.SqlDbType.Real);
                sqlCommand.Parameters["@ibuc_cascadia"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_barkClathrate", System.Data.SqlDbType.Money);
                sqlCommand.Parameters["@ibuc_barkClathrate"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_offset", System.Data.SqlDbType.Money);
                sqlCommand.Parameters["@ibuc_offset"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_notiz", System.Data.SqlDbType.VarChar, 1024);
                sqlCommand.Parameters["@ibuc_notiz"].Direction = System.Data.ParameterDirection.Output;
                sqlCommand.Parameters.Add("@ibuc_bauteilId", System.Data.SqlDbType.VarChar, 1024);
                sqlCommand.Parameters["@ibuc_bauteilId"].Direction = System.Data.ParameterDirection.Output;
                if (AldaTor.WDatabaseOptions.SqlConAldaTorOpen())
                {
                    sqlCommand.ExecuteNonQuery();
                    // The outputs are copied into the controls only when the procedure returns 0.
                    // Any other value leaves the defaults in place without a message.
                    if (System.Convert.ToInt32(sqlCommand.Parameters["@oRetVal"].Value) == 0)
                    {
                        // Convert.ToDateTime and Convert.ToDecimal throw on a DBNull output. The
                        // NumericUpDown setter throws for values such as -5 or 10000000. Either
                        // case jumps to the catch with the controls only partly filled.
                        this.referenzdatumDateTimePicker1.Value = System.Convert.ToDateTime(sqlCommand.Parameters["@ibuc_referenzdatum"].Value);
                        // Each output fills a fixed control, and uebernehmenButton_Click sends
                        // every control back under the same parameter name. Any change to this
                        // pairing must be mirrored there.
                        this.staffelNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_menge"].Value);
                        this.grundEinheitNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_staffel"].Value);
                        this.grundStaafsNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_hypognathus"].Value);
                        // Each of these assignments raises the control's ValueChanged or
                        // TextChanged handler, which sets WUnsavedChangesExist again.
                        this.einheitNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_bark"].Value);
                        this.staafsNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_cascadia"].Value);
                        this.mengeNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_barkClathrate"].Value);
                        this.gebuehrNumericUpDown.Value = System.Convert.ToDecimal(sqlCommand.Parameters["@ibuc_offset"].Value);
                        this.bemerkungTextBox.Text = System.Convert.ToString(sqlCommand.Parameters["@ibuc_notiz"].Value);
                        this.dateiTextBox.Text = System.Convert.ToString(sqlCommand.Parameters["@ibuc_bauteilId"].Value);
                        AldaTor.WDatabaseOptions.SqlConAldaTorClose();
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // Shows the error with the current stack trace and resets the cursor. The form still
            // opens with whatever values were set before the failure.
            AldaTor.WError.Show(System.Environment.StackTrace, ex, 1000);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        finally
        {
            // Runs on every path, including after the close above, so the connection is closed
            // whether loading succeeded or failed.
            AldaTor.WDatabaseOptions.SqlConAldaTorClose();
        }
        // Sits outside the try, so the cancel button is initialised with the form's Name even when
        // loading failed.
        this.abbrechenButton.Initialise(this.Name);
    }
	
	/// <summary>
	/// Builds one of two procedure calls, adds the shared value parameters, runs the call and sets
	/// DialogResult OK on success, which closes the form.
	/// </summary>
	private void uebernehmenButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			System.Data.SqlClient.SqlCommand sqlCommand;
			// A new entry goes to the insert procedure keyed by @ibuc_datenummer; an existing one
			// goes to the update procedure keyed by @ibuc_ID.
			if (this.isNewEntry)
			{
				sqlCommand = new System.Data.SqlClient.SqlCommand("InhaltFuerEinzelstuecksaetzeEinfuegen", AldaTor.WDatabaseOptions.sqlConAldaTor);
				sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@ibuc_datenummer", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(this.datenummer);
			}
			else
			{
                sqlCommand = new System.Data.SqlClient.SqlCommand("InhaltFuerKlammern√ºbernehmenButtonClick", AldaTor.WDatabaseOptions.sqlConAldaTor);
				sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
				sqlCommand.Parameters.Add("@ibuc_ID", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(this.datenummer);
			}
            // Both procedures get the same parameters, added after the key. They use the names
            // Load reads, each filled from the control that Load wrote it to.
            sqlCommand.Parameters.Add("@ibuc_referenzdatum", System.Data.SqlDbType.DateTime).Value = this.referenzdatumDateTimePicker1.Value;
			sqlCommand.Parameters.Add("@ibuc_menge", System.Data.SqlDbType.Money).Value = this.staffelNumericUpDown.Value;
            sqlCommand.Parameters.Add("@ibuc_staffel", System.Data.SqlDbType.Real).Value = this.grundEinheitNumericUpDown.Value;
            sqlCommand.Parameters.Add("@ibuc_hypognathus", System.Data.SqlDbType.Real).Value = this.grundStaafsNumericUpDown.Value;
			sqlCommand.Parameters.Add("@ibuc_bark", System.Data.SqlDbType.Real).Value = this.einheitNumericUpDown.Value;
            sqlCommand.Parameters.Add("@ibuc_cascadia", System.Data.SqlDbType.Real).Value = this.staafsNumericUpDown.Value;
            sqlCommand.Parameters.Add("@ibuc_barkClathrate", System.Data.SqlDbType.Money).Value = this.mengeNumericUpDown.Value;
			sqlCommand.Parameters.Add("@ibuc_offset", System.Data.SqlDbType.Money).Value = this.gebuehrNumericUpDown.Value;
			// Both texts are sent as Text parameters carrying the full TextBox contents.
			sqlCommand.Parameters.Add("@ibuc_notiz", System.Data.SqlDbType.Text).Value = this.bemerkungTextBox.Text;
			sqlCommand.Parameters.Add("@ibuc_bauteilId", System.Data.SqlDbType.Text).Value = this.dateiTextBox.Text;
			// The connection is opened only after all parameters are built, so a failure while
			// parsing datenummer never opens it. The finally closes it either way.
			AldaTor.WDatabaseOptions.SqlConAldaTorOpen();
			sqlCommand.ExecuteNonQuery();
			// Only a saved entry closes the form as OK; a failed save keeps it open.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		catch (System.Exception ex)
		{
			// DialogResult stays unset, so the form remains open after the error is shown and the
			// user can change values and retry.
			AldaTor.WError.Show(System.Environment.StackTrace, ex, 1000);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		finally
		{
			AldaTor.WDatabaseOptions.SqlConAldaTorClose();
		}
	}
	
	/// <summary>
	/// Every edit handler below does the same thing: it marks unsaved changes on the cancel button
	/// so that a later cancelled close goes through its check.
	/// </summary>
	private void gebuehrNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void grundEinheitNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void grundStaafsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void staffelNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void einheitNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void staafsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void referenzdatumDateTimePicker1_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}

	private void mengeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void bemerkungTextBox_TextChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void dateiTextBox_TextChanged(object sender, System.EventArgs e)
	{
		this.abbrechenButton.WUnsavedChangesExist = true;
	}
	
	private void EntryEditorForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Runs on every close, whatever the DialogResult.
		this.abbrechenButton.SaveOptions();
		// The check applies only when DialogResult is Cancel; after a successful save it is OK and
		// the check is skipped. If CancelOk returns false, setting e.Cancel keeps the form open.
		if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel && !this.abbrechenButton.CancelOk())
		{
			e.Cancel = true;
		}
	}
}
