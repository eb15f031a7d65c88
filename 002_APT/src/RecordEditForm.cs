/*
 * A modal dialog that creates or edits one workflow test record in a SQL Server database through
 * stored procedures on the shared WDatabaseOptions.sqlConAldaTor connection. The constructor's
 * flag picks the mode: when it is set, Load fetches a fresh test ID and the parent workflow's
 * inactivity defaults; otherwise Load reads an existing test and maps its columns onto the
 * controls. buttonSave_Click checks the title and ID, normalises the inactivity and claim fields,
 * derives the interface code and calls SaveWorkflowTest, which writes the fields with one stored
 * procedure call. Edits set WCancelButton.WUnsavedChangesExist, and the Closing handler consults
 * WCancelButton before a cancel may close the form.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using AldaTor;

public sealed class RecordEditForm : Form
{
    /// <summary>
    /// One-based interface code of the last successful save, copied from savedInterfaceType so the
    /// caller can read it after the dialog closes.
    /// </summary>
    public int SavedStatusId;

    Label label1;
    Label label2;
    Label label3;
    System.ComponentModel.IContainer components;

    /// <summary>
    /// Zero-based interface code read from the Interface column in edit mode; it stays 0 in new
    /// mode, where Load never sets it.
    /// </summary>
    int interfaceType;
    /// <summary>
    /// One-based interface code that buttonSave_Click computes and SaveWorkflowTest writes, so a
    /// value stored here loads back as interfaceType + 1.
    /// </summary>
    int savedInterfaceType;
    /// <summary>
    /// Chooses the mode throughout: true creates a new test under a workflow, false edits an
    /// existing test.
    /// </summary>
    bool WConnectionStringDefined;
    /// <summary>
    /// Parsed with Convert.ToInt32 on every use; it is sent as a workflow id in new mode and as a
    /// test id in edit mode.
    /// </summary>
    string selectedWF;
    decimal W_target_income;

    Button buttonAboveSaveCancel;
    WCancelButton WCancelButton;
    Button buttonSave;
    Label label11;
    Label label10;
    Label label9;
    ComboBox comboBoxType;
    Label label12;
    TextBox textBoxNotes;
    TextBox textBoxTitle;
    CheckBox checkBoxClaim;
    TextBox textBoxClaimMessage;
    NumericUpDown numericUpDownID;
    DateTimePicker dateTimePickerDateLimitForActive;
    Label label13;
    CheckBox checkBoxIgnore;
    Label label15;
    Label label16;
    RadioButton radioButtonDateLimitForActive;
    RadioButton radioButtonInactiveNDaysAfterLastInvocation;
    GroupBox groupBox1;
    NumericUpDown numericUpDownNDaysInactive;
    NumericUpDown numericUpDownNDaysBeforeActive;
    TextBox textBoxClass;
    Label label17;
    ComboBox comboBoxDesiredInitialWorkflowState;
    ComboBox comboBoxDesiredFinalWorkflowState;
    ComboBox comboBoxNewObjectWorkflowState;
    ComboBox comboBoxChangedObjectWorkflowState;
    ComboBox comboBoxCompletedStepWorkflowState;

    /// <summary>
    /// Sets the connection string on the shared static connection, so every other form using
    /// WDatabaseOptions.sqlConAldaTor sees this value from now on.
    /// </summary>
    public RecordEditForm(bool pWConnectionStringDefined, string pWConnection, string pWorkflow, string pAssemblyName, decimal pTargetIncome)
    {
        InitializeComponent();
        WDatabaseOptions.sqlConAldaTor.ConnectionString = pWConnection;
        WConnectionStringDefined = pWConnectionStringDefined;
        this.selectedWF = pWorkflow;
        W_target_income = pTargetIncome;
    }

    protected override void Dispose(bool pIsDisposing)
    {
        if (pIsDisposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(pIsDisposing);
    }

    /// <summary>
    /// Builds the layout and wires the handlers. comboBoxType and
    /// comboBoxCompletedStepWorkflowState share the point (464, 8), and comboBoxType_VisibleChanged
    /// keeps exactly one of them on view.
    /// </summary>
    void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm));
        this.textBoxNotes = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.textBoxClass = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.buttonAboveSaveCancel = new System.Windows.Forms.Button();
        this.buttonSave = new System.Windows.Forms.Button();
        this.dateTimePickerDateLimitForActive = new System.Windows.Forms.DateTimePicker();
        this.label9 = new System.Windows.Forms.Label();
        this.comboBoxDesiredInitialWorkflowState = new System.Windows.Forms.ComboBox();
        this.label10 = new System.Windows.Forms.Label();
        this.comboBoxType = new System.Windows.Forms.ComboBox();
        this.label11 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.comboBoxNewObjectWorkflowState = new System.Windows.Forms.ComboBox();
        this.textBoxClaimMessage = new System.Windows.Forms.TextBox();
        this.checkBoxClaim = new System.Windows.Forms.CheckBox();
        this.numericUpDownID = new System.Windows.Forms.NumericUpDown();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.numericUpDownNDaysInactive = new System.Windows.Forms.NumericUpDown();
        this.radioButtonDateLimitForActive = new System.Windows.Forms.RadioButton();
        this.numericUpDownNDaysBeforeActive = new System.Windows.Forms.NumericUpDown();
        this.radioButtonInactiveNDaysAfterLastInvocation = new System.Windows.Forms.RadioButton();
        this.checkBoxIgnore = new System.Windows.Forms.CheckBox();
        this.label13 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.comboBoxChangedObjectWorkflowState = new System.Windows.Forms.ComboBox();
        this.comboBoxDesiredFinalWorkflowState = new System.Windows.Forms.ComboBox();
        this.label16 = new System.Windows.Forms.Label();
        this.textBoxTitle = new System.Windows.Forms.TextBox();
        this.label17 = new System.Windows.Forms.Label();
        this.comboBoxCompletedStepWorkflowState = new System.Windows.Forms.ComboBox();
        this.WCancelButton = new AldaTor.WCancelButton();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownID)).BeginInit();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDaysInactive)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDaysBeforeActive)).BeginInit();
        this.SuspendLayout();
        // 
        // textBoxNotes
        // 
        this.textBoxNotes.Location = new System.Drawing.Point(80, 64);
        this.textBoxNotes.Multiline = true;
        this.textBoxNotes.Name = "textBoxNotes";
        this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBoxNotes.Size = new System.Drawing.Size(512, 40);
        this.textBoxNotes.TabIndex = 7;
        this.textBoxNotes.TextChanged += new System.EventHandler(this.textBoxCatchAnyChange_TextChanged);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(8, 64);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(64, 16);
        this.label1.TabIndex = 35;
        this.label1.Text = "Notes";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(8, 10);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(64, 16);
        this.label2.TabIndex = 34;
        this.label2.Text = "ID";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBoxClass
        // 
        this.textBoxClass.Location = new System.Drawing.Point(8, 240);
        this.textBoxClass.Multiline = true;
        this.textBoxClass.Name = "textBoxClass";
        this.textBoxClass.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBoxClass.Size = new System.Drawing.Size(584, 72);
        this.textBoxClass.TabIndex = 10;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(8, 224);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(96, 16);
        this.label3.TabIndex = 38;
        this.label3.Text = "Class";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // buttonAboveSaveCancel
        // 
        this.buttonAboveSaveCancel.Image = ((System.Drawing.Image)(ImageResources.GetAboveButtonImage()));
        this.buttonAboveSaveCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonAboveSaveCancel.Location = new System.Drawing.Point(520, 384);
        this.buttonAboveSaveCancel.Name = "buttonAboveSaveCancel";
        this.buttonAboveSaveCancel.Size = new System.Drawing.Size(75, 24);
        this.buttonAboveSaveCancel.TabIndex = 20;
        this.buttonAboveSaveCancel.Text = "&Above";
        this.buttonAboveSaveCancel.Click += new System.EventHandler(this.buttonSave_Click);
        // 
        // buttonSave
        // 
        this.buttonSave.Image = ((System.Drawing.Image)(ImageResources.GetSaveButtonImage()));
        this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonSave.Location = new System.Drawing.Point(432, 384);
        this.buttonSave.Name = "buttonSave";
        this.buttonSave.Size = new System.Drawing.Size(75, 24);
        this.buttonSave.TabIndex = 19;
        this.buttonSave.Text = "Save";
        this.buttonSave.Visible = false;
        // 
        // dateTimePickerDateLimitForActive
        // 
        this.dateTimePickerDateLimitForActive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dateTimePickerDateLimitForActive.Location = new System.Drawing.Point(272, 32);
        this.dateTimePickerDateLimitForActive.Name = "dateTimePickerDateLimitForActive";
        this.dateTimePickerDateLimitForActive.Size = new System.Drawing.Size(128, 20);
        this.dateTimePickerDateLimitForActive.TabIndex = 4;
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(216, 32);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(48, 16);
        this.label9.TabIndex = 51;
        this.label9.Text = "Date";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxDesiredInitialWorkflowState
        // 
        this.comboBoxDesiredInitialWorkflowState.Location = new System.Drawing.Point(464, 112);
        this.comboBoxDesiredInitialWorkflowState.Name = "comboBoxDesiredInitialWorkflowState";
        this.comboBoxDesiredInitialWorkflowState.Size = new System.Drawing.Size(128, 21);
        this.comboBoxDesiredInitialWorkflowState.TabIndex = 2;
        this.comboBoxDesiredInitialWorkflowState.Visible = false;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(376, 114);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(88, 16);
        this.label10.TabIndex = 55;
        this.label10.Text = "Desired Initial";
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label10.Visible = false;
        // 
        // comboBoxType
        // 
        this.comboBoxType.Items.AddRange(new object[] {
        "Location",
        "Business",
        "Person",
        "(Empty)"});
        this.comboBoxType.Location = new System.Drawing.Point(464, 8);
        this.comboBoxType.Name = "comboBoxType";
        this.comboBoxType.Size = new System.Drawing.Size(128, 21);
        this.comboBoxType.TabIndex = 5;
        this.comboBoxType.Text = "Person";
        this.comboBoxType.VisibleChanged += new System.EventHandler(this.comboBoxType_VisibleChanged);
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(408, 10);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(48, 16);
        this.label11.TabIndex = 57;
        this.label11.Text = "Desired Final";
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(8, 32);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(64, 16);
        this.label12.TabIndex = 59;
        this.label12.Text = "Contextual Type";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxNewObjectWorkflowState
        // 
        this.comboBoxNewObjectWorkflowState.Items.AddRange(new object[] {
        StringResolver.ResolveString(1740135649),
        StringResolver.ResolveString(1740135667),
        StringResolver.ResolveString(1740135617),
        StringResolver.ResolveString(1740135633)});
        this.comboBoxNewObjectWorkflowState.Location = new System.Drawing.Point(80, 32);
        this.comboBoxNewObjectWorkflowState.Name = "comboBoxNewObjectWorkflowState";
        this.comboBoxNewObjectWorkflowState.Size = new System.Drawing.Size(128, 21);
        this.comboBoxNewObjectWorkflowState.TabIndex = 6;
        this.comboBoxNewObjectWorkflowState.Text = StringResolver.ResolveString(1740135479);
        this.comboBoxNewObjectWorkflowState.SelectedIndexChanged += new System.EventHandler(this.comboBoxCatchAnyChange_ValueChanged);
        // 
        // textBoxClaimMessage
        // 
        this.textBoxClaimMessage.Enabled = false;
        this.textBoxClaimMessage.Location = new System.Drawing.Point(8, 144);
        this.textBoxClaimMessage.Multiline = true;
        this.textBoxClaimMessage.Name = "textBoxClaimMessage";
        this.textBoxClaimMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBoxClaimMessage.Size = new System.Drawing.Size(584, 72);
        this.textBoxClaimMessage.TabIndex = 9;
        this.textBoxClaimMessage.TextChanged += new System.EventHandler(this.textBoxCatchAnyChange_TextChanged);
        // 
        // checkBoxClaim
        // 
        this.checkBoxClaim.Location = new System.Drawing.Point(8, 120);
        this.checkBoxClaim.Name = "checkBoxClaim";
        this.checkBoxClaim.Size = new System.Drawing.Size(200, 24);
        this.checkBoxClaim.TabIndex = 8;
        this.checkBoxClaim.Text = "Claim Exclusive";
        this.checkBoxClaim.CheckedChanged += new System.EventHandler(this.checkBoxClaim_CheckedChanged);
        // 
        // numericUpDownID
        // 
        this.numericUpDownID.Enabled = false;
        this.numericUpDownID.Location = new System.Drawing.Point(80, 8);
        this.numericUpDownID.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
        this.numericUpDownID.Name = "numericUpDownID";
        this.numericUpDownID.Size = new System.Drawing.Size(128, 20);
        this.numericUpDownID.TabIndex = 1;
        this.numericUpDownID.ValueChanged += new System.EventHandler(this.numericUpDownCatchAnyChange_ValueChanged);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.numericUpDownNDaysInactive);
        this.groupBox1.Controls.Add(this.radioButtonDateLimitForActive);
        this.groupBox1.Controls.Add(this.numericUpDownNDaysBeforeActive);
        this.groupBox1.Controls.Add(this.radioButtonInactiveNDaysAfterLastInvocation);
        this.groupBox1.Controls.Add(this.checkBoxIgnore);
        this.groupBox1.Controls.Add(this.label13);
        this.groupBox1.Location = new System.Drawing.Point(8, 320);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(231, 97);
        this.groupBox1.TabIndex = 65;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Target Selection";
        // 
        // numericUpDownNDaysInactive
        // 
        this.numericUpDownNDaysInactive.Location = new System.Drawing.Point(107, 42);
        this.numericUpDownNDaysInactive.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.numericUpDownNDaysInactive.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDownNDaysInactive.Name = "numericUpDownNDaysInactive";
        this.numericUpDownNDaysInactive.Size = new System.Drawing.Size(43, 20);
        this.numericUpDownNDaysInactive.TabIndex = 14;
        this.numericUpDownNDaysInactive.Value = new decimal(new int[] { 20, 0, 0, 0 });
        // 
        // radioButtonDateLimitForActive
        // 
        this.radioButtonDateLimitForActive.Location = new System.Drawing.Point(7, 42);
        this.radioButtonDateLimitForActive.Name = "radioButtonDateLimitForActive";
        this.radioButtonDateLimitForActive.Size = new System.Drawing.Size(87, 24);
        this.radioButtonDateLimitForActive.TabIndex = 13;
        this.radioButtonDateLimitForActive.Text = "Date";
        this.radioButtonDateLimitForActive.CheckedChanged += new System.EventHandler(this.radioButtonCatchAnyChange_CheckedChanged);
        this.radioButtonDateLimitForActive.Click += new System.EventHandler(this.radioButtonDateLimitForActive_Click);
        // 
        // numericUpDownNDaysBeforeActive
        // 
        this.numericUpDownNDaysBeforeActive.Location = new System.Drawing.Point(107, 21);
        this.numericUpDownNDaysBeforeActive.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
        this.numericUpDownNDaysBeforeActive.Name = "numericUpDownNDaysBeforeActive";
        this.numericUpDownNDaysBeforeActive.Size = new System.Drawing.Size(120, 20);
        this.numericUpDownNDaysBeforeActive.TabIndex = 12;
        this.numericUpDownNDaysBeforeActive.ValueChanged += new System.EventHandler(this.numericUpDownCatchAnyChange_ValueChanged);
        // 
        // radioButtonInactiveNDaysAfterLastInvocation
        // 
        this.radioButtonInactiveNDaysAfterLastInvocation.Location = new System.Drawing.Point(7, 21);
        this.radioButtonInactiveNDaysAfterLastInvocation.Name = "radioButtonInactiveNDaysAfterLastInvocation";
        this.radioButtonInactiveNDaysAfterLastInvocation.Size = new System.Drawing.Size(104, 23);
        this.radioButtonInactiveNDaysAfterLastInvocation.TabIndex = 11;
        this.radioButtonInactiveNDaysAfterLastInvocation.Text = "Timeout ";
        this.radioButtonInactiveNDaysAfterLastInvocation.CheckedChanged += new System.EventHandler(this.radioButtonCatchAnyChange_CheckedChanged);
        this.radioButtonInactiveNDaysAfterLastInvocation.Click += new System.EventHandler(this.radioButtonInactiveNDaysAfterLastInvocation_Click);
        // 
        // checkBoxIgnore
        // 
        this.checkBoxIgnore.ForeColor = System.Drawing.SystemColors.ControlText;
        this.checkBoxIgnore.Location = new System.Drawing.Point(7, 69);
        this.checkBoxIgnore.Name = "checkBoxIgnore";
        this.checkBoxIgnore.Size = new System.Drawing.Size(207, 16);
        this.checkBoxIgnore.TabIndex = 15;
        this.checkBoxIgnore.Text = "Ignore (Inactive)";
        this.checkBoxIgnore.CheckStateChanged += new System.EventHandler(this.checkBoxIgnore_CheckStateChanged);
        // 
        // label13
        // 
        this.label13.Location = new System.Drawing.Point(147, 43);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(80, 15);
        this.label13.TabIndex = 81;
        this.label13.Text = "New Object WF State";
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label15
        // 
        this.label15.Location = new System.Drawing.Point(256, 328);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(80, 16);
        this.label15.TabIndex = 67;
        this.label15.Text = "Changed Object WF State";
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label15.Visible = false;
        // 
        // comboBoxChangedObjectWorkflowState
        // 
        this.comboBoxChangedObjectWorkflowState.Items.AddRange(new object[] {
        StringResolver.ResolveString(1740135825),
        StringResolver.ResolveString(1740135934),
        StringResolver.ResolveString(1740135879),
        StringResolver.ResolveString(1740135723),
        StringResolver.ResolveString(1740135686),
        StringResolver.ResolveString(1740135777),
        StringResolver.ResolveString(1740135772)});
        this.comboBoxChangedObjectWorkflowState.Location = new System.Drawing.Point(344, 328);
        this.comboBoxChangedObjectWorkflowState.Name = "comboBoxChangedObjectWorkflowState";
        this.comboBoxChangedObjectWorkflowState.Size = new System.Drawing.Size(253, 21);
        this.comboBoxChangedObjectWorkflowState.TabIndex = 16;
        this.comboBoxChangedObjectWorkflowState.Text = StringResolver.ResolveString(1740135041);
        this.comboBoxChangedObjectWorkflowState.Visible = false;
        // 
        // comboBoxDesiredFinalWorkflowState
        // 
        this.comboBoxDesiredFinalWorkflowState.Items.AddRange(new object[] {
        StringResolver.ResolveString(1740135825),
        StringResolver.ResolveString(1740135934),
        StringResolver.ResolveString(1740135879),
        StringResolver.ResolveString(1740135723),
        StringResolver.ResolveString(1740135686),
        StringResolver.ResolveString(1740135777),
        StringResolver.ResolveString(1740135772)});
        this.comboBoxDesiredFinalWorkflowState.Location = new System.Drawing.Point(344, 352);
        this.comboBoxDesiredFinalWorkflowState.Name = "comboBoxDesiredFinalWorkflowState";
        this.comboBoxDesiredFinalWorkflowState.Size = new System.Drawing.Size(253, 21);
        this.comboBoxDesiredFinalWorkflowState.TabIndex = 17;
        this.comboBoxDesiredFinalWorkflowState.Text = StringResolver.ResolveString(1740135138);
        this.comboBoxDesiredFinalWorkflowState.Visible = false;
        // 
        // label16
        // 
        this.label16.Location = new System.Drawing.Point(256, 352);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(80, 17);
        this.label16.TabIndex = 69;
        this.label16.Text = "Mark Step Completed";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label16.Visible = false;
        // 
        // textBoxTitle
        // 
        this.textBoxTitle.Location = new System.Drawing.Point(272, 8);
        this.textBoxTitle.Name = "textBoxTitle";
        this.textBoxTitle.Size = new System.Drawing.Size(128, 20);
        this.textBoxTitle.TabIndex = 3;
        this.textBoxTitle.TextChanged += new System.EventHandler(this.textBoxCatchAnyChange_TextChanged);
        // 
        // label17
        // 
        this.label17.Location = new System.Drawing.Point(216, 10);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(48, 16);
        this.label17.TabIndex = 72;
        this.label17.Text = "Title";
        this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxCompletedStepWorkflowState
        // 
        this.comboBoxCompletedStepWorkflowState.Enabled = false;
        this.comboBoxCompletedStepWorkflowState.Items.AddRange(new object[] {
        StringResolver.ResolveString(1740134945),
        StringResolver.ResolveString(1740134963),
        StringResolver.ResolveString(1740134915)});
        this.comboBoxCompletedStepWorkflowState.Location = new System.Drawing.Point(464, 8);
        this.comboBoxCompletedStepWorkflowState.Name = "comboBoxCompletedStepWorkflowState";
        this.comboBoxCompletedStepWorkflowState.Size = new System.Drawing.Size(128, 21);
        this.comboBoxCompletedStepWorkflowState.TabIndex = 73;
        this.comboBoxCompletedStepWorkflowState.Text = "Person";
        this.comboBoxCompletedStepWorkflowState.Visible = false;
        // 
        // WCancelButton
        // 
        this.WCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.WCancelButton.Image = ((System.Drawing.Image)(ImageResources.GetCancelButtonImage()));
        this.WCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.WCancelButton.Location = new System.Drawing.Point(344, 384);
        this.WCancelButton.Name = "WCancelButton";
        this.WCancelButton.Size = new System.Drawing.Size(75, 24);
        this.WCancelButton.TabIndex = 18;
        this.WCancelButton.Text = "Cancel";
        this.WCancelButton.WRequestConfirmation = true;
        this.WCancelButton.WUnsavedChangesExist = false;
        this.WCancelButton.Click += new System.EventHandler(this.WButtonCancel_Click);
        // 
        // RecordEditForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(602, 431);
        this.Controls.Add(this.comboBoxCompletedStepWorkflowState);
        this.Controls.Add(this.label17);
        this.Controls.Add(this.textBoxTitle);
        this.Controls.Add(this.comboBoxDesiredFinalWorkflowState);
        this.Controls.Add(this.label16);
        this.Controls.Add(this.comboBoxChangedObjectWorkflowState);
        this.Controls.Add(this.label15);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.numericUpDownID);
        this.Controls.Add(this.checkBoxClaim);
        this.Controls.Add(this.textBoxClaimMessage);
        this.Controls.Add(this.textBoxClass);
        this.Controls.Add(this.textBoxNotes);
        this.Controls.Add(this.comboBoxNewObjectWorkflowState);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.comboBoxType);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.comboBoxDesiredInitialWorkflowState);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.dateTimePickerDateLimitForActive);
        this.Controls.Add(this.buttonSave);
        this.Controls.Add(this.WCancelButton);
        this.Controls.Add(this.buttonAboveSaveCancel);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.label2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "al";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Test Workflow Step";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordEditForm_Closing);
        this.Load += new System.EventHandler(this.RecordEditForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownID)).EndInit();
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDaysInactive)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDaysBeforeActive)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Zero in the days-before-active box is the marker for the Date option; any other value
    /// selects Timeout. buttonSave_Click writes that marker, so the choice survives a round trip.
    /// For example, a stored MinDaysInactive of 5 selects Timeout and enables only that box.
    /// </summary>
    void SelectInactivityOption()
    {
        if (numericUpDownNDaysBeforeActive.Value != 0)
        {
            radioButtonInactiveNDaysAfterLastInvocation.Checked = numericUpDownNDaysBeforeActive.Enabled = true;
            radioButtonDateLimitForActive.Checked = numericUpDownNDaysInactive.Enabled = false;
        }
        else
        {
            radioButtonInactiveNDaysAfterLastInvocation.Checked = numericUpDownNDaysBeforeActive.Enabled = false;
            radioButtonDateLimitForActive.Checked = numericUpDownNDaysInactive.Enabled = true;
        }
    }

    /// <summary>
    /// Each database step closes the shared connection in its finally, and errors are shown through
    /// WError.Show, so a failed load still opens the form with whatever fields were filled.
    /// </summary>
    void RecordEditForm_Load(object sender, EventArgs e)
    {
        try
        {
            if (WConnectionStringDefined)
            {
                this.Text = "Test Workflow Step";

                numericUpDownID.Enabled = true;

                string newID = string.Empty;

                // If this call fails, newID stays empty, and the next block writes that empty text
                // into the ID box.
                try
                {
                    System.Data.SqlClient.SqlCommand newIdCommand = new System.Data.SqlClient.SqlCommand("procWorkflowTestGetNewID", WDatabaseOptions.sqlConAldaTor);

                    newIdCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    WDatabaseOptions.SqlConAldaTorOpen();
                    newID = newIdCommand.ExecuteScalar().ToString();
                }
                catch (Exception error)
                {
                    WError.Show(Environment.StackTrace, error, 1000);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                finally
                {
                    WDatabaseOptions.SqlConAldaTorClose();
                }

                try
                {
                    // The reader is read once without checking the result of Read; only the first
                    // row's columns are used.
                    System.Data.SqlClient.SqlCommand workflowCommand = new System.Data.SqlClient.SqlCommand("procWorkflowAdd", WDatabaseOptions.sqlConAldaTor);

                    workflowCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    workflowCommand.Parameters.Add("@workflow_id", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(selectedWF);
                    WDatabaseOptions.SqlConAldaTorOpen();

                    System.Data.SqlClient.SqlDataReader dataReader = workflowCommand.ExecuteReader();

                    dataReader.Read();
                    numericUpDownID.Text = newID;
                    numericUpDownNDaysBeforeActive.Text = dataReader[dataReader.GetOrdinal("MinDaysInactive")].ToString();
                    numericUpDownNDaysInactive.Text = dataReader[dataReader.GetOrdinal("MaxDaysInactive")].ToString();
                    SelectInactivityOption();
                    // Equals(true) compares the boxed column value, so a DBNull or false value
                    // leaves the box unchecked.
                    checkBoxIgnore.Checked = dataReader[dataReader.GetOrdinal("IsIgnored")].Equals(true);
                    // Index 2 is stored as Type 3 by SaveWorkflowTest, which adds one.
                    comboBoxNewObjectWorkflowState.SelectedIndex = 2;
                    dataReader.Close();
                }
                catch (Exception error)
                {
                    WError.Show(Environment.StackTrace, error, 1000);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                finally
                {
                    WDatabaseOptions.SqlConAldaTorClose();
                }

                comboBoxType.SelectedIndex = 0;
            }
            else
            {
                this.Text = "Test Workflow Step";

                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("procWorkflowTestGet", WDatabaseOptions.sqlConAldaTor);

                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@workflow_test_id", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(selectedWF);
                WDatabaseOptions.SqlConAldaTorOpen();

                System.Data.SqlClient.SqlDataReader dataReader = sqlCommand.ExecuteReader();

                dataReader.Read();
                // Columns map crosswise here: Class fills textBoxNotes and Notes fills
                // textBoxClass; SaveWorkflowTest uses the same pairing, so values round-trip
                // unchanged.
                textBoxNotes.Text = dataReader[dataReader.GetOrdinal("Class")].ToString();
                textBoxTitle.Text = dataReader[dataReader.GetOrdinal("Title")].ToString();
                numericUpDownID.Value = System.Convert.ToInt32(dataReader[dataReader.GetOrdinal("ID")].ToString());
                dateTimePickerDateLimitForActive.Value = System.Convert.ToDateTime(dataReader[dataReader.GetOrdinal("DateLimitForActive")].ToString());
                // Type is stored one-based; a stored 3 selects index 2.
                comboBoxNewObjectWorkflowState.SelectedIndex = System.Convert.ToInt32(dataReader[dataReader.GetOrdinal("Type")].ToString()) - 1;
                textBoxClass.Text = dataReader[dataReader.GetOrdinal("Notes")].ToString();
                textBoxClaimMessage.Text = dataReader[dataReader.GetOrdinal("ClaimMessage")].ToString();
                // The claim box is derived from the message text, since buttonSave_Click clears
                // the message whenever the box is unchecked.
                checkBoxClaim.Checked = textBoxClaimMessage.Text.Length > 0;
                numericUpDownNDaysBeforeActive.Text = dataReader[dataReader.GetOrdinal("MinDaysInactive")].ToString();
                numericUpDownNDaysInactive.Text = dataReader[dataReader.GetOrdinal("MaxDaysInactive")].ToString();
                SelectInactivityOption();
                checkBoxIgnore.Checked = dataReader[dataReader.GetOrdinal("IsIgnored")].Equals(true);

                // Stored one-based. Above Defaults.TwoCode the value indexes the completed-step
                // list after subtracting comboBoxType's four items: a stored 6 gives interfaceType
                // 5 and, in that branch, index 1.
                interfaceType = System.Convert.ToInt32(dataReader[dataReader.GetOrdinal("Interface")].ToString()) - 1;

                if (interfaceType <= Defaults.TwoCode)
                {
                    comboBoxType.SelectedIndex = interfaceType;
                    comboBoxType.Visible = true;
                }
                else
                {
                    comboBoxCompletedStepWorkflowState.SelectedIndex = interfaceType - comboBoxType.Items.Count;
                    comboBoxType.Visible = false;
                }

                // For this interface code every editable field is disabled, so the form only shows
                // the record; Save still writes the shown values.
                if (interfaceType == Defaults.SixCode)
                {
                    comboBoxNewObjectWorkflowState.Enabled = textBoxTitle.Enabled = textBoxNotes.Enabled = comboBoxDesiredInitialWorkflowState.Enabled =
                        checkBoxClaim.Enabled = textBoxClaimMessage.Enabled = textBoxClass.Enabled = radioButtonInactiveNDaysAfterLastInvocation.Enabled =
                        numericUpDownNDaysBeforeActive.Enabled = radioButtonDateLimitForActive.Enabled = numericUpDownNDaysInactive.Enabled =
                        checkBoxIgnore.Enabled = comboBoxChangedObjectWorkflowState.Enabled = comboBoxDesiredFinalWorkflowState.Enabled = false;
                }
            }
        }
        catch (Exception error)
        {
            WError.Show(Environment.StackTrace, error, 1000);
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
        }

        // Runs last, after the loading code has already fired the text and value change handlers.
        WCancelButton.Initialise(Name);
    }

    bool SaveWorkflowTest()
    {
        try
        {
            if (WConnectionStringDefined)
            {
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("procWorkflowTestUpdateNotes", WDatabaseOptions.sqlConAldaTor);

                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@workflow_id", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(selectedWF);
                // The ID box's text is parsed, so an empty box from a failed ID fetch makes
                // Convert.ToInt32 throw and the method return false.
                sqlCommand.Parameters.Add("@Test_ID", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(numericUpDownID.Text);
                sqlCommand.Parameters.Add("@Class_Name", System.Data.SqlDbType.VarChar).Value = textBoxNotes.Text;
                sqlCommand.Parameters.Add("@Title", System.Data.SqlDbType.VarChar).Value = textBoxTitle.Text;
                sqlCommand.Parameters.Add("@DateLimitForActive", System.Data.SqlDbType.DateTime).Value = dateTimePickerDateLimitForActive.Value;
                // savedInterfaceType must be set before this call; buttonSave_Click does so on
                // every path that reaches it.
                sqlCommand.Parameters.Add("@Interface", System.Data.SqlDbType.TinyInt).Value = savedInterfaceType;
                sqlCommand.Parameters.Add("@Type", System.Data.SqlDbType.TinyInt).Value = comboBoxNewObjectWorkflowState.SelectedIndex + 1;
                sqlCommand.Parameters.Add("@Notes", System.Data.SqlDbType.Text).Value = textBoxClass.Text;
                sqlCommand.Parameters.Add("@ClaimMessage", System.Data.SqlDbType.Text).Value = textBoxClaimMessage.Text;
                sqlCommand.Parameters.Add("@MinDaysInactive", System.Data.SqlDbType.Int).Value = numericUpDownNDaysBeforeActive.Value;
                sqlCommand.Parameters.Add("@MaxDaysInactive", System.Data.SqlDbType.Int).Value = numericUpDownNDaysInactive.Value;
                sqlCommand.Parameters.Add("@IsIgnored", System.Data.SqlDbType.Bit).Value = checkBoxIgnore.Checked;
                WDatabaseOptions.SqlConAldaTorOpen();
                sqlCommand.ExecuteNonQuery();
            }
            else
            {
                System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("procWorkflowTestUpdateNotes", WDatabaseOptions.sqlConAldaTor);

                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@workflow_test_id", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(selectedWF);
                sqlCommand.Parameters.Add("@Test_ID", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(numericUpDownID.Text);
                sqlCommand.Parameters.Add("@Class_Name", System.Data.SqlDbType.VarChar).Value = textBoxNotes.Text;
                sqlCommand.Parameters.Add("@Title", System.Data.SqlDbType.VarChar).Value = textBoxTitle.Text;
                sqlCommand.Parameters.Add("@DateLimitForActive", System.Data.SqlDbType.DateTime).Value = dateTimePickerDateLimitForActive.Value;
                sqlCommand.Parameters.Add("@Interface", System.Data.SqlDbType.TinyInt).Value = savedInterfaceType;
                sqlCommand.Parameters.Add("@Type", System.Data.SqlDbType.TinyInt).Value = comboBoxNewObjectWorkflowState.SelectedIndex + 1;
                sqlCommand.Parameters.Add("@Notes", System.Data.SqlDbType.Text).Value = textBoxClass.Text;
                sqlCommand.Parameters.Add("@ClaimMessage", System.Data.SqlDbType.Text).Value = textBoxClaimMessage.Text;
                sqlCommand.Parameters.Add("@MinDaysInactive", System.Data.SqlDbType.Int).Value = numericUpDownNDaysBeforeActive.Value;
                sqlCommand.Parameters.Add("@MaxDaysInactive", System.Data.SqlDbType.Int).Value = numericUpDownNDaysInactive.Value;
                sqlCommand.Parameters.Add("@IsIgnored", System.Data.SqlDbType.Bit).Value = checkBoxIgnore.Checked;
                WDatabaseOptions.SqlConAldaTorOpen();
                sqlCommand.ExecuteNonQuery();
            }

            SavedStatusId = savedInterfaceType;
            return true;
        }
        catch (Exception error)
        {
            WError.Show(Environment.StackTrace, error, 1000);
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
        }

        return false;
    }

    /// <summary>
    /// Reads the procedure's return value; a positive value means the ID is taken. testExists
    /// starts as true, so when the connection can't be opened the ID counts as taken.
    /// </summary>
    bool UITestIDTakenExists()
    {
        bool testExists = true;

        System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("procWorkflowTestIDTakenExists", WDatabaseOptions.sqlConAldaTor);

        sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
        sqlCommand.Parameters.Add("@Test_ID", System.Data.SqlDbType.Int).Value = (int)numericUpDownID.Value;
        sqlCommand.Parameters.Add("@MaxErrNoFound", System.Data.SqlDbType.Int);
        sqlCommand.Parameters["@MaxErrNoFound"].Direction = System.Data.ParameterDirection.ReturnValue;

        try
        {
            if (WDatabaseOptions.SqlConAldaTorOpen())
            {
                sqlCommand.ExecuteNonQuery();
                testExists = (System.Convert.ToInt32(sqlCommand.Parameters["@MaxErrNoFound"].Value) > 0);
            }
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
        }

        return testExists;
    }

    /// <summary>
    /// Wired to buttonAboveSaveCancel's Click; buttonSave starts hidden and has no handler.
    /// </summary>
    void buttonSave_Click(object sender, EventArgs e)
    {
        if (textBoxTitle.Text.Trim() == string.Empty)
        {
            TopMostMessageBox.Show("Please enter a 'Title' for the new workflow step before saving.",
                "Create New Workflow Step Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return;
        }

        // UITestIDTakenExists is evaluated first, so the database lookup runs in both modes; only
        // in new mode does a taken ID stop the save.
        if (UITestIDTakenExists() && WConnectionStringDefined)
        {
            TopMostMessageBox.Show("This test already exists. Please click Cancel.",
                "Create New Workflow Step Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return;
        }

        // Sets the marker SelectInactivityOption reads back: zero days-before-active for Date, and
        // the days-inactive box reset to its minimum of 1 for Timeout.
        if (radioButtonDateLimitForActive.Checked)
        {
            numericUpDownNDaysBeforeActive.Value = 0;
        }
        else
        {
            numericUpDownNDaysInactive.Value = 1;
        }

        if (checkBoxClaim.Checked == false)
        {
            textBoxClaimMessage.Text = string.Empty;
        }

        // Inverse of the mapping in Load. With interfaceType 5 above Defaults.TwoCode and
        // completed-step index 1, the result is 4 + 1 + 1 = 6, which Load turns back into 5.
        savedInterfaceType = (interfaceType <= Defaults.TwoCode) ? comboBoxType.SelectedIndex + 1 : comboBoxType.Items.Count + comboBoxCompletedStepWorkflowState.SelectedIndex + 1;

        // For these two codes, unsaved changes lead to a three-way prompt: Cancel keeps the form
        // open, Yes saves under a changed code, No closes without saving.
        if ((interfaceType == Defaults.ThreeCode) || (interfaceType == Defaults.FiveCode))
        {
            if (WCancelButton.WUnsavedChangesExist)
            {
                DialogResult okToClose = TopMostMessageBox.Show("Do you want to include this as one of the workflow pages?",
                    "Create New Workflow Step Title", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                switch (okToClose)
                {
                    case DialogResult.Cancel:
                        return;

                    case DialogResult.Yes:
                        // Stored as Defaults.TwoCode + 1, this loads back as interfaceType equal
                        // to Defaults.TwoCode, so the record is then shown through comboBoxType.
                        savedInterfaceType = Defaults.TwoCode + 1;
                        if (!SaveWorkflowTest())
                        {
                            return;
                        }
                        break;

                    case DialogResult.No:
                        Close();
                        return;
                }
            }
            else if (!SaveWorkflowTest())
            {
                return;
            }
        }
        else if (!SaveWorkflowTest())
        {
            return;
        }

        // Setting OK before Close lets RecordEditForm_Closing skip the cancel confirmation.
        DialogResult = DialogResult.OK;
        Close();
    }

    void checkBoxClaim_CheckedChanged(object sender, EventArgs e)
    {
        textBoxClaimMessage.Enabled = checkBoxClaim.Checked;
        // Toggling the box counts as an edit, even when Load sets it from the stored claim
        // message.
        WCancelButton.WUnsavedChangesExist = true;
    }

    /// <summary>
    /// Keeps the radio state and the enabled number boxes in the same pairing that
    /// SelectInactivityOption sets.
    /// </summary>
    void radioButtonDateLimitForActive_Click(object sender, EventArgs e)
    {
        radioButtonDateLimitForActive.Checked = numericUpDownNDaysInactive.Enabled = true;
        radioButtonInactiveNDaysAfterLastInvocation.Checked = numericUpDownNDaysBeforeActive.Enabled = false;
    }

    void radioButtonInactiveNDaysAfterLastInvocation_Click(object sender, EventArgs e)
    {
        radioButtonInactiveNDaysAfterLastInvocation.Checked = numericUpDownNDaysBeforeActive.Enabled = true;
        radioButtonDateLimitForActive.Checked = numericUpDownNDaysInactive.Enabled = false;
    }

    readonly Color theForeColourForLabelNotForOutsourcing = Color.Red;

    void checkBoxIgnore_CheckStateChanged(object sender, EventArgs e)
    {
        // Red while ignored; otherwise back to the form's own text colour.
        checkBoxIgnore.ForeColor = checkBoxIgnore.Checked ? theForeColourForLabelNotForOutsourcing : this.ForeColor;
    }

    void comboBoxType_VisibleChanged(object sender, EventArgs e)
    {
        // The two combos occupy the same spot, so hiding comboBoxType shows the completed-step
        // combo and the other way round.
        comboBoxCompletedStepWorkflowState.Visible = !comboBoxType.Visible;
    }

    /// <summary>
    /// The change handlers below only set the unsaved flag. Controls without one, such as
    /// textBoxClass, the date picker and the days-inactive box, don't mark the form as changed.
    /// </summary>
    void textBoxCatchAnyChange_TextChanged(object sender, EventArgs e)
    {
        WCancelButton.WUnsavedChangesExist = true;
    }

    void radioButtonCatchAnyChange_CheckedChanged(object sender, EventArgs e)
    {
        WCancelButton.WUnsavedChangesExist = true;
    }

    void numericUpDownCatchAnyChange_ValueChanged(object sender, EventArgs e)
    {
        WCancelButton.WUnsavedChangesExist = true;
    }

    void comboBoxCatchAnyChange_ValueChanged(object sender, EventArgs e)
    {
        WCancelButton.WUnsavedChangesExist = true;
    }

    /// <summary>
    /// SaveOptions runs on every close. Only a Cancel result asks WCancelButton.CancelOk, and a
    /// false answer keeps the form open.
    /// </summary>
    void RecordEditForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        WCancelButton.SaveOptions();

        if ((DialogResult == System.Windows.Forms.DialogResult.Cancel) && (!WCancelButton.CancelOk()))
        {
            e.Cancel = true; // The user has cancelled out of the close event.
        }
    }

    /// <summary>
    /// Empty on purpose: the button's DialogResult of Cancel closes the modal dialog, and the
    /// confirmation runs in RecordEditForm_Closing.
    /// </summary>
    void WButtonCancel_Click(object sender, EventArgs e)
    {
    }
}
#pragma warning restore 1591
