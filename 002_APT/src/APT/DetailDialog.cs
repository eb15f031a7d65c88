/*
 * Shows a fixed-size dialog that either creates an amount entry for a company or edits an existing
 * job's entry, depending on the adding flag given to the constructor. On load it fills the
 * controls, in edit mode from the output parameters of a stored procedure, and every date change
 * reruns UpdateTotals to refresh the period, allocated and balance labels. OK refuses a zero
 * amount; otherwise SaveData runs one of two stored procedures over the shared connection and the
 * form closes once it has saved. The cancel button tracks unsaved changes through the change
 * handlers, and FormClosing asks it to confirm before a cancelled close goes through.
 */
namespace APT
{
    using System;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using AldaTor;

    public sealed class DetailDialog : Form
    {
        /// <summary>
        /// Chooses between the create and update procedures in SaveData, and between defaults and a
        /// database read in DetailDialog_Load.
        /// </summary>
        private bool addingMode;
        /// <summary>
        /// Kept as text and converted to int only where it is used, so a non-numeric value throws
        /// from Convert.ToInt32 at that point.
        /// </summary>
        private string companyId;
        private string jobId;
        /// <summary>
        /// Set in DetailDialog_Load, computed when adding and read back when editing, then sent
        /// unchanged by SaveData; it stays zero until Load sets it.
        /// </summary>
        private decimal markupRate;
        private Label labelHeader;
        private Label labelNotes;
        private Label labelAmount;
        private Button buttonCalendar;
        private WCancelButton buttonCancel;
        private Label labelHeaderCaption;
        private Button buttonOk;
        private Label labelDate;
        private DateTimePicker dateTimePickerDate;
        private TextBox textBoxNotes;
        private NumericUpDown numericUpDownAmount;
        private WComboBox comboBoxPriority;
        private Label labelPriority;
        private Label labelPeriod;
        private Label labelBalance;
        private Label labelPrevious;
        private Label labelInfo;
        private Label labelCurrency;
        private Label labelAllocated;
        private IContainer components;
        private bool netMode;
        private ComboBoxLoader comboBoxLoader;
        /// <summary>
        /// Copied into labelHeader on Load, so SetHeaderText must be called before the form is
        /// shown for the text to appear.
        /// </summary>
        protected string headerText = string.Empty;

        public DetailDialog(bool isAdding, string connectionString, string companyIdText, string jobIdText, bool isNet)
        {
            this.InitializeComponent();
            // Writes onto the connection object held by WDatabaseOptions, so every later use of
            // that connection goes to this connection string.
            WDatabaseOptions.sqlConAldaTor.ConnectionString = connectionString;
            this.addingMode = isAdding;
            this.companyId = companyIdText;
            this.jobId = jobIdText;
            this.netMode = isNet;
        }

        public string GetHeaderText()
        {
            return this.headerText;
        }

        public void SetHeaderText(string text)
        {
            this.headerText = text;
        }

        public void SetCaption(string text)
        {
            this.SetHeaderText(text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The amount box allows two decimals, steps by 0.25 and tops out at 9,999,999, with the
        /// control's default minimum of zero. The date's change handler is attached only after its
        /// initial value is set, so construction never runs UpdateTotals. The cancel button starts
        /// with unsaved changes already flagged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DetailDialog));
            this.labelHeader = new Label();
            this.textBoxNotes = new TextBox();
            this.labelNotes = new Label();
            this.numericUpDownAmount = new NumericUpDown();
            this.labelAmount = new Label();
            this.buttonCalendar = new Button();
            this.labelHeaderCaption = new Label();
            this.buttonOk = new Button();
            this.labelDate = new Label();
            this.dateTimePickerDate = new DateTimePicker();
            this.comboBoxPriority = new WComboBox();
            this.labelPriority = new Label();
            this.labelPeriod = new Label();
            this.labelBalance = new Label();
            this.labelPrevious = new Label();
            this.labelInfo = new Label();
            this.buttonCancel = new WCancelButton();
            this.labelCurrency = new Label();
            this.labelAllocated = new Label();
            this.numericUpDownAmount.BeginInit();
            base.SuspendLayout();
            this.labelHeader.Location = new Point(0x58, 11);
            this.labelHeader.Name = StringResolver.ResolveString(1740144327);
            this.labelHeader.Size = new Size(0x200, 0x10);
            this.labelHeader.TabIndex = 150;
            this.labelHeader.Text = StringResolver.ResolveString(1740129182);
            this.labelHeader.TextAlign = ContentAlignment.MiddleLeft;
            this.textBoxNotes.Location = new Point(0x10, 0x70);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = StringResolver.ResolveString(1740129257);
            this.textBoxNotes.ScrollBars = ScrollBars.Both;
            this.textBoxNotes.Size = new Size(0x24b, 40);
            this.textBoxNotes.TabIndex = 4;
            this.textBoxNotes.TextChanged += new EventHandler(this.textBoxNotes_TextChanged);
            this.labelNotes.Location = new Point(0x10, 0x60);
            this.labelNotes.Name = StringResolver.ResolveString(1740123814);
            this.labelNotes.Size = new Size(0xd0, 0x10);
            this.labelNotes.TabIndex = 0x91;
            this.labelNotes.Text = StringResolver.ResolveString(1740129269);
            this.labelNotes.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownAmount.DecimalPlaces = 2;
            this.numericUpDownAmount.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numericUpDownAmount.Increment = new decimal(new int[] { 0x19, 0, 0, 0x20000 });
            this.numericUpDownAmount.Location = new Point(0x92, 0x40);
            this.numericUpDownAmount.Maximum = new decimal(new int[] { 0x98967f, 0, 0, 0 });
            this.numericUpDownAmount.Name = StringResolver.ResolveString(1740129222);
            this.numericUpDownAmount.Size = new Size(0x80, 20);
            this.numericUpDownAmount.TabIndex = 3;
            this.numericUpDownAmount.ThousandsSeparator = true;
            this.numericUpDownAmount.ValueChanged += new EventHandler(this.numericUpDownAmount_ValueChanged);
            this.labelAmount.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelAmount.Location = new Point(0x10, 0x42);
            this.labelAmount.Name = StringResolver.ResolveString(1740125743);
            this.labelAmount.Size = new Size(0x38, 0x10);
            this.labelAmount.TabIndex = 0x9c;
            this.labelAmount.Text = StringResolver.ResolveString(1740129238);
            this.labelAmount.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonCalendar.Image = ImageResources.aqk();
            this.buttonCalendar.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCalendar.Location = new Point(440, 0xb3);
            this.buttonCalendar.Name = StringResolver.ResolveString(1740137540);
            this.buttonCalendar.Size = new Size(0x4b, 0x17);
            this.buttonCalendar.TabIndex = 6;
            this.buttonCalendar.Text = StringResolver.ResolveString(1740125917);
            this.buttonCalendar.Visible = false;
            this.buttonCalendar.Click += new EventHandler(this.buttonCalendar_Click);
            this.labelHeaderCaption.Location = new Point(0x10, 11);
            this.labelHeaderCaption.Name = StringResolver.ResolveString(1740124531);
            this.labelHeaderCaption.Size = new Size(0x40, 0x10);
            this.labelHeaderCaption.TabIndex = 0x8f;
            this.labelHeaderCaption.Text = StringResolver.ResolveString(1740144337);
            this.labelHeaderCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonOk.Image = ImageResources.aqu();
            this.buttonOk.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOk.Location = new Point(0x210, 0xb3);
            this.buttonOk.Name = StringResolver.ResolveString(1740137557);
            this.buttonOk.Size = new Size(0x4b, 0x17);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = StringResolver.ResolveString(1740125824);
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.labelDate.Location = new Point(0x10, 0x2a);
            this.labelDate.Name = StringResolver.ResolveString(1740124163);
            this.labelDate.Size = new Size(0x20, 0x10);
            this.labelDate.TabIndex = 0x94;
            this.labelDate.Text = StringResolver.ResolveString(1740117472);
            this.labelDate.TextAlign = ContentAlignment.MiddleLeft;
            this.dateTimePickerDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new Point(0x92, 0x28);
            this.dateTimePickerDate.Name = StringResolver.ResolveString(1740137588);
            this.dateTimePickerDate.Size = new Size(0x80, 20);
            this.dateTimePickerDate.TabIndex = 1;
            this.dateTimePickerDate.Value = new DateTime(0x7d4, 12, 0x1d, 0, 0, 0, 0);
            this.dateTimePickerDate.ValueChanged += new EventHandler(this.dateTimePickerDate_ValueChanged);
            this.comboBoxPriority.Items.AddRange(new object[] {
            StringResolver.ResolveString(1740124976),
            StringResolver.ResolveString(1740124989),
            StringResolver.ResolveString(1740124956),
            StringResolver.ResolveString(1740123617),
            StringResolver.ResolveString(1740123632),
            StringResolver.ResolveString(1740123589)});
            this.comboBoxPriority.Location = new Point(450, 0x28);
            this.comboBoxPriority.Name = StringResolver.ResolveString(1740129060);
            this.comboBoxPriority.Size = new Size(0x9b, 0x15);
            this.comboBoxPriority.TabIndex = 2;
            this.comboBoxPriority.SelectedIndexChanged += new EventHandler(this.comboBoxPriority_SelectedIndexChanged);
            this.labelPriority.Location = new Point(0x162, 0x2a);
            this.labelPriority.Name = StringResolver.ResolveString(1740125719);
            this.labelPriority.Size = new Size(80, 0x10);
            this.labelPriority.TabIndex = 0xa3;
            this.labelPriority.Text = StringResolver.ResolveString(1740129074);
            this.labelPriority.TextAlign = ContentAlignment.MiddleLeft;
            this.labelPeriod.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelPeriod.Location = new Point(0x10, 0xa6);
            this.labelPeriod.Name = StringResolver.ResolveString(1740129024);
            this.labelPeriod.Size = new Size(0xa6, 0x10);
            this.labelPeriod.TabIndex = 0xab;
            this.labelPeriod.Text = StringResolver.ResolveString(1740129133);
            this.labelPeriod.TextAlign = ContentAlignment.MiddleLeft;
            this.labelBalance.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelBalance.Location = new Point(0xbc, 0xb6);
            this.labelBalance.Name = StringResolver.ResolveString(1740129148);
            this.labelBalance.RightToLeft = RightToLeft.Yes;
            this.labelBalance.Size = new Size(0x6b, 0x10);
            this.labelBalance.TabIndex = 0xae;
            this.labelBalance.Text = StringResolver.ResolveString(1740129093);
            this.labelBalance.TextAlign = ContentAlignment.MiddleLeft;
            this.labelPrevious.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelPrevious.Location = new Point(0x10, 0xb6);
            this.labelPrevious.Name = StringResolver.ResolveString(1740129109);
            this.labelPrevious.Size = new Size(0xa6, 0x10);
            this.labelPrevious.TabIndex = 0xad;
            this.labelPrevious.Text = StringResolver.ResolveString(1740128422);
            this.labelPrevious.TextAlign = ContentAlignment.MiddleLeft;
            this.labelInfo.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelInfo.Location = new Point(0x11c, 0x42);
            this.labelInfo.Name = StringResolver.ResolveString(1740128433);
            this.labelInfo.Size = new Size(0x13c, 0x12);
            this.labelInfo.TabIndex = 0xb2;
            this.labelInfo.Text = StringResolver.ResolveString(1740128387);
            this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Image = ImageResources.arc();
            this.buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new Point(0x160, 0xb3);
            this.buttonCancel.Name = StringResolver.ResolveString(1740119282);
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = StringResolver.ResolveString(1740125920);
            this.buttonCancel.WRequestConfirmation = true;
            this.buttonCancel.WUnsavedChangesExist = true;
            this.labelCurrency.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelCurrency.Location = new Point(0x67, 0x42);
            this.labelCurrency.Name = StringResolver.ResolveString(1740128406);
            this.labelCurrency.RightToLeft = RightToLeft.Yes;
            this.labelCurrency.Size = new Size(0x25, 0x10);
            this.labelCurrency.TabIndex = 0xb3;
            this.labelCurrency.Text = StringResolver.ResolveString(1740119960);
            this.labelCurrency.TextAlign = ContentAlignment.MiddleLeft;
            this.labelAllocated.Font = new Font(StringResolver.ResolveString(1740122990), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelAllocated.Location = new Point(0xbc, 0xa6);
            this.labelAllocated.Name = StringResolver.ResolveString(1740128510);
            this.labelAllocated.RightToLeft = RightToLeft.Yes;
            this.labelAllocated.Size = new Size(0x6b, 0x10);
            this.labelAllocated.TabIndex = 180;
            this.labelAllocated.Text = StringResolver.ResolveString(1740128457);
            this.labelAllocated.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x26b, 0xd6);
            base.Controls.Add(this.labelAllocated);
            base.Controls.Add(this.labelCurrency);
            base.Controls.Add(this.labelInfo);
            base.Controls.Add(this.labelBalance);
            base.Controls.Add(this.labelPrevious);
            base.Controls.Add(this.labelPeriod);
            base.Controls.Add(this.labelPriority);
            base.Controls.Add(this.comboBoxPriority);
            base.Controls.Add(this.textBoxNotes);
            base.Controls.Add(this.labelDate);
            base.Controls.Add(this.dateTimePickerDate);
            base.Controls.Add(this.labelNotes);
            base.Controls.Add(this.numericUpDownAmount);
            base.Controls.Add(this.labelAmount);
            base.Controls.Add(this.buttonCalendar);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.labelHeaderCaption);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.labelHeader);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) manager.GetObject(StringResolver.ResolveString(1740123742));
            this.Name = StringResolver.ResolveString(1740128473);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResolver.ResolveString(1740128296);
            base.FormClosing += new FormClosingEventHandler(this.DetailDialog_FormClosing);
            base.Load += new EventHandler(this.DetailDialog_Load);
            this.numericUpDownAmount.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// In net mode the value comes back unchanged; otherwise markupRate percent is added.
        /// Only DetailDialog_Load calls it, on the amount read back for an existing entry.
        /// </summary>
        private decimal ToGross(decimal value)
        {
            return this.netMode ? value : (value * ((this.markupRate / new decimal(100)) + 1M));
        }

        private decimal ToNet(decimal value)
        {
            return this.netMode ? value : (value / ((this.markupRate / new decimal(100)) + 1M));
        }

        /// <summary>
        /// Both procedures take the same date, amount, rate, priority index and notes parameters.
        /// They differ only in the key: the company id when adding, the job id when editing.
        /// Returns true once the procedure has run.
        /// </summary>
        private bool SaveData()
        {
            bool saved = false;
            try
            {
                SqlCommand command;
                if (this.addingMode)
                {
                    command = new SqlCommand(StringResolver.ResolveString(1740128318), WDatabaseOptions.sqlConAldaTor);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(StringResolver.ResolveString(1740128122), SqlDbType.Int).Value = Convert.ToInt32(this.companyId);
                }
                else
                {
                    command = new SqlCommand(StringResolver.ResolveString(1740128257), WDatabaseOptions.sqlConAldaTor);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(StringResolver.ResolveString(1740138131), SqlDbType.Int).Value = Convert.ToInt32(this.jobId);
                }
                command.Parameters.Add(StringResolver.ResolveString(1740128360), SqlDbType.DateTime).Value = this.dateTimePickerDate.Value;
                command.Parameters.Add(StringResolver.ResolveString(1740128372), SqlDbType.Money).Value = this.ToNet(this.numericUpDownAmount.Value);
                command.Parameters.Add(StringResolver.ResolveString(1740118109), SqlDbType.Money).Value = this.markupRate;
                // The selected position itself is stored, so the order of the combo's items is
                // part of the saved data.
                command.Parameters.Add(StringResolver.ResolveString(1740128330), SqlDbType.Int).Value = this.comboBoxPriority.SelectedIndex;
                command.Parameters.Add(StringResolver.ResolveString(1740128680), SqlDbType.VarChar).Value = this.textBoxNotes.Text;
                // If opening fails, nothing is written and no error is shown here.
                if (WDatabaseOptions.SqlConAldaTorOpen())
                {
                    command.ExecuteNonQuery();
                    saved = true;
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a failed id conversion, is reported here and not
                // rethrown.
                WError.Show(Environment.StackTrace, exception, 1000);
                this.Cursor = Cursors.Default;
            }
            finally
            {
                // Runs on every path, so this method never leaves the connection open.
                WDatabaseOptions.SqlConAldaTorClose();
            }
            return saved;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Zero is the only amount rejected here; the control's range already rules out
            // negatives.
            if (this.numericUpDownAmount.Value == 0M)
            {
                TopMostMessageBox.Show(StringResolver.ResolveString(1740128693), StringResolver.ResolveString(1740128751), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // DialogResult stays None, so the form stays open.
                this.DialogResult = DialogResult.None;
            }
            else if (this.SaveData())
            {
                // Only a saved entry closes the form as OK, so FormClosing skips the cancel
                // confirmation; a failed save keeps it open.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void LoadComboBox()
        {
            this.comboBoxLoader = new ComboBoxLoader(this.comboBoxPriority);
        }

        private void DetailDialog_Load(object sender, EventArgs e)
        {
            try
            {
                SqlCommand command;
                this.labelHeader.Text = this.headerText;
                this.labelCurrency.Text = ConceptData.GetCurrencySymbol();
                this.LoadComboBox();
                // Selecting the first item fires SelectedIndexChanged, which sets the unsaved
                // flag. The edit branch may replace this selection later.
                this.comboBoxPriority.SelectedIndex = 0;
                if (this.addingMode)
                {
                    this.Text = StringResolver.ResolveString(1740128757);
                    // When this differs from the current value, ValueChanged fires and
                    // UpdateTotals fills the period, allocated and balance labels.
                    this.dateTimePickerDate.Value = DateTime.Today;
                    // In adding mode the rate is ConceptData.GetMarkupRate scaled by 100.
                    this.markupRate = ConceptData.GetMarkupRate() * new decimal(100);
                    this.labelBalance.Text = ConceptData.GetCurrencySymbol() + string.Format(StringResolver.ResolveString(1740139661), 0);
                }
                else
                {
                    this.Text = StringResolver.ResolveString(1740128711);
                    command = new SqlCommand(StringResolver.ResolveString(1740128720), WDatabaseOptions.sqlConAldaTor);
                    command.CommandType = CommandType.StoredProcedure;
                    // jobId is still a string here and is only converted when the command
                    // executes.
                    command.Parameters.Add(StringResolver.ResolveString(1740138131), SqlDbType.Int).Value = this.jobId;
                    command.Parameters.Add(StringResolver.ResolveString(1740126819), SqlDbType.Int);
                    // The procedure's return value acts as a status: the output values are applied
                    // only when it is zero.
                    command.Parameters[StringResolver.ResolveString(1740126819)].Direction = ParameterDirection.ReturnValue;
                    command.Parameters.Add(StringResolver.ResolveString(1740128360), SqlDbType.DateTime);
                    command.Parameters[StringResolver.ResolveString(1740128360)].Direction = ParameterDirection.Output;
                    command.Parameters.Add(StringResolver.ResolveString(1740128372), SqlDbType.Money);
                    command.Parameters[StringResolver.ResolveString(1740128372)].Direction = ParameterDirection.Output;
                    command.Parameters.Add(StringResolver.ResolveString(1740118109), SqlDbType.Money);
                    command.Parameters[StringResolver.ResolveString(1740118109)].Direction = ParameterDirection.Output;
                    command.Parameters.Add(StringResolver.ResolveString(1740128330), SqlDbType.Int);
                    command.Parameters[StringResolver.ResolveString(1740128330)].Direction = ParameterDirection.Output;
                    // A variable-length output parameter needs a size, so notes longer than 1024
                    // characters come back truncated.
                    command.Parameters.Add(StringResolver.ResolveString(1740128680), SqlDbType.VarChar, 0x400);
                    command.Parameters[StringResolver.ResolveString(1740128680)].Direction = ParameterDirection.Output;
                    if (WDatabaseOptions.SqlConAldaTorOpen())
                    {
                        command.ExecuteNonQuery();
                        if (Convert.ToInt32(command.Parameters[StringResolver.ResolveString(1740126819)].Value) == 0)
                        {
                            // Setting the date fires UpdateTotals. The stored (net) amount is
                            // shown gross at the entry's own rate.
                            this.dateTimePickerDate.Value = Convert.ToDateTime(command.Parameters[StringResolver.ResolveString(1740128360)].Value);
                            this.markupRate = Convert.ToDecimal(command.Parameters[StringResolver.ResolveString(1740118109)].Value);
                            this.numericUpDownAmount.Value = this.ToGross(Convert.ToDecimal(command.Parameters[StringResolver.ResolveString(1740128372)].Value));
                            int index = Convert.ToInt32(command.Parameters[StringResolver.ResolveString(1740128330)].Value);
                            this.textBoxNotes.Text = Convert.ToString(command.Parameters[StringResolver.ResolveString(1740128680)].Value);
                            // Only the upper bound is checked. A stored index past the end of the
                            // list leaves the first item selected.
                            if (index <= (this.comboBoxPriority.Items.Count - 1))
                            {
                                this.comboBoxPriority.SelectedIndex = index;
                            }
                        }
                    }
                    WDatabaseOptions.SqlConAldaTorClose();
                }
                // In net mode the info text is replaced outright; otherwise the reference number
                // is appended to the designer text.
                this.labelInfo.Text = this.netMode ? StringResolver.ResolveString(1740128527) : (this.labelInfo.Text.Trim() + StringResolver.ResolveString(1740128567) + ConceptData.GetReferenceNumber());
            }
            catch (Exception exception)
            {
                WError.Show(Environment.StackTrace, exception, 1000);
                this.Cursor = Cursors.Default;
            }
            finally
            {
                // Also covers the error path; the edit branch has already closed the connection
                // after its read.
                WDatabaseOptions.SqlConAldaTorClose();
            }
            // Sits outside the try block, so the cancel button is initialised even when loading
            // failed.
            this.buttonCancel.Initialise(base.Name);
        }

        private void buttonCalendar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the form changed and rebuilds the period labels. It then builds a
        /// MoneyProcedureRunner from the company, the chosen date and the job, and shows its amount in
        /// labelAllocated and its balance in labelBalance, each prefixed with the currency symbol.
        /// </summary>
        private void UpdateTotals()
        {
            this.buttonCancel.WUnsavedChangesExist = true;
            this.labelPeriod.Text = StringResolver.ResolveString(1740128536) + this.dateTimePickerDate.Value.ToShortDateString() + StringResolver.ResolveString(1740128618);
            this.labelPrevious.Text = StringResolver.ResolveString(1740128610);
            // An empty jobId is passed as 0. A non-numeric companyId or jobId throws from
            // Convert.ToInt32.
            MoneyProcedureRunner runner = new MoneyProcedureRunner(Convert.ToInt32(this.companyId), this.dateTimePickerDate.Value, (this.jobId == string.Empty) ? 0 : Convert.ToInt32(this.jobId));
            this.labelAllocated.Text = ConceptData.GetCurrencySymbol() + string.Format(StringResolver.ResolveString(1740139410), runner.GetAmount());
            this.labelBalance.Text = ConceptData.GetCurrencySymbol() + string.Format(StringResolver.ResolveString(1740139410), runner.GetBalance());
        }

        private void dateTimePickerDate_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTotals();
        }

        /// <summary>
        /// These handlers also fire for programmatic changes, so filling the form in Load already
        /// marks it as changed.
        /// </summary>
        private void numericUpDownAmount_ValueChanged(object sender, EventArgs e)
        {
            this.buttonCancel.WUnsavedChangesExist = true;
        }

        private void comboBoxPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonCancel.WUnsavedChangesExist = true;
        }

        private void textBoxNotes_TextChanged(object sender, EventArgs e)
        {
            this.buttonCancel.WUnsavedChangesExist = true;
        }

        private void DetailDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are saved on every close attempt, including one that is then cancelled.
            this.buttonCancel.SaveOptions();
            // Closing a modal form with the window's close box also sets DialogResult to Cancel,
            // so it gets the same confirmation as the Cancel button.
            if ((this.DialogResult == DialogResult.Cancel) && !this.buttonCancel.CancelOk())
            {
                e.Cancel = true;
            }
        }
    }
}
