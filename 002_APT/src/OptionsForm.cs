/*
 * Builds a settings dialog for a run date, two kinds of automatic update and a filter mode, and on
 * OK turns those choices into ChangeRecord entries shown in an EntryViewer. Initializecomponents
 * lays out the controls and wires the handlers. On Load each control restores its saved state
 * under the form's Name, and the check interval is read from ConceptData. The CheckedChanged
 * handlers enable the dependent radio buttons and the interval box only while their parent
 * checkbox is checked. Closing with any result other than Cancel saves the date and option
 * controls, while the interval is saved only from the OK click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed class OptionsForm : Form
{
    #region Fields

    private IContainer components;
    private WCancelButton cancelButton;
    private GroupBox automaticGroupBox;
    private Label label2;
    private NumericUpDown autoExpireCheckInterval;
    private WCheckBox automaticCheckUpdates;
    private WCheckBox installAutomatedUpdates;
    private GroupBox groupBox3;
    private DatePicker runDate;
    private WCheckBox applyFilter;
    private GroupBox filterGroupBox;
    private WRadioButton filterSetExisting;
    private WRadioButton filterClearExisting;
    private WRadioButton expiredOnly;
    private WRadioButton expiredOrSooner;
    private Button okButton;

    /// <summary>
    /// Set by autoExpireCheckInterval_ValueChanged and read by okButton_Click, so ConceptData is
    /// written only after the interval value has changed since construction. Assigning the stored
    /// interval in OptionsForm_Load also raises ValueChanged when it differs from the designer
    /// value of 1, which sets this flag before the user touches the box.
    /// </summary>
    private bool isExpireUpdated;

    public OptionsForm()
    {
        Initializecomponents();
    }

    // Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Code

    private void Initializecomponents()
    {
        // Used only to load the form icon from the resources embedded for OptionsForm.
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
        this.cancelButton = new WCancelButton();
        this.automaticGroupBox = new GroupBox();
        this.expiredOrSooner = new WRadioButton();
        this.expiredOnly = new WRadioButton();
        this.label2 = new Label();
        this.autoExpireCheckInterval = new NumericUpDown();
        this.automaticCheckUpdates = new WCheckBox();
        this.installAutomatedUpdates = new WCheckBox();
        this.groupBox3 = new GroupBox();
        this.runDate = new DatePicker();
        this.applyFilter = new WCheckBox();
        this.filterGroupBox = new GroupBox();
        this.filterSetExisting = new WRadioButton();
        this.filterClearExisting = new WRadioButton();
        this.okButton = new Button();
        // Layout is suspended on each container and the NumericUpDown is put into initialization
        // mode so the many property sets below don't trigger repeated layout or range checks; the
        // matching ResumeLayout and EndInit calls at the end of this method must stay paired with
        // these.
        this.automaticGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.autoExpireCheckInterval)).BeginInit();
        this.groupBox3.SuspendLayout();
        this.filterGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Image = ((Image)(ImageResources.GetCancelImage()));
        this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.cancelButton.Location = new Point(13, 410);
        this.cancelButton.Name = StringResolver.ResolveString(1740119282);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.Text = StringResolver.ResolveString(1740119234);
        this.cancelButton.UseVisualStyleBackColor = true;
        // The cancel button's confirmation behaviour is consulted later through CancelOk in
        // OptionsForm_FormClosing.
        this.cancelButton.WRequestConfirmation = true;
        this.cancelButton.WUnsavedChangesExist = false;
        // expiredOrSooner and expiredOnly share automaticGroupBox as their parent, so WinForms
        // treats them as one radio group and checking one unchecks the other.
        this.automaticGroupBox.Controls.Add(this.expiredOrSooner);
        this.automaticGroupBox.Controls.Add(this.expiredOnly);
        this.automaticGroupBox.Controls.Add(this.label2);
        this.automaticGroupBox.Controls.Add(this.autoExpireCheckInterval);
        this.automaticGroupBox.Controls.Add(this.automaticCheckUpdates);
        this.automaticGroupBox.Controls.Add(this.installAutomatedUpdates);
        this.automaticGroupBox.Location = new Point(13, 178);
        this.automaticGroupBox.Name = StringResolver.ResolveString(1740136701);
        this.automaticGroupBox.Size = new Size(279, 125);
        this.automaticGroupBox.TabIndex = 5;
        this.automaticGroupBox.TabStop = false;
        this.automaticGroupBox.Text = StringResolver.ResolveString(1740121934);
        this.expiredOrSooner.AutoSize = true;
        // Starts disabled; automaticCheckUpdates_CheckedChanged enables it only while
        // automaticCheckUpdates is checked.
        this.expiredOrSooner.Enabled = false;
        this.expiredOrSooner.Location = new Point(36, 87);
        this.expiredOrSooner.Name = StringResolver.ResolveString(1740136653);
        this.expiredOrSooner.Size = new Size(45, 17);
        this.expiredOrSooner.TabIndex = 7;
        this.expiredOrSooner.Text = StringResolver.ResolveString(1740136665);
        this.expiredOrSooner.UseVisualStyleBackColor = true;
        this.expiredOrSooner.WRememberCheckState = true;
        this.expiredOrSooner.CheckedChanged += new EventHandler(this.expiredOrSooner_CheckedChanged);
        this.expiredOnly.AutoSize = true;
        // expiredOnly is the default choice, so a fresh dialog selects the expired-only mode when
        // automatic checking is turned on.
        this.expiredOnly.Checked = true;
        this.expiredOnly.Enabled = false;
        this.expiredOnly.Location = new Point(36, 65);
        this.expiredOnly.Name = StringResolver.ResolveString(1740136658);
        this.expiredOnly.Size = new Size(133, 17);
        this.expiredOnly.TabIndex = 6;
        this.expiredOnly.TabStop = true;
        this.expiredOnly.Text = StringResolver.ResolveString(1740136506);
        this.expiredOnly.UseVisualStyleBackColor = true;
        this.expiredOnly.WRememberCheckState = true;
        this.label2.Location = new Point(140, 84);
        this.label2.Name = StringResolver.ResolveString(1740124163);
        this.label2.Size = new Size(133, 23);
        this.label2.TabIndex = 5;
        this.label2.Text = StringResolver.ResolveString(1740136478);
        this.label2.TextAlign = ContentAlignment.MiddleLeft;
        this.autoExpireCheckInterval.Enabled = false;
        this.autoExpireCheckInterval.Location = new Point(92, 88);
        // new decimal(new int[] { 1, 0, 0, 0 }) is the decimal value 1, so the interval can't go
        // below 1. The default NumericUpDown Maximum of 100 applies, and assigning a value outside
        // 1 to 100 throws ArgumentOutOfRangeException.
        this.autoExpireCheckInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.autoExpireCheckInterval.Name = StringResolver.ResolveString(1740136569);
        this.autoExpireCheckInterval.Size = new Size(42, 20);
        this.autoExpireCheckInterval.TabIndex = 4;
        this.autoExpireCheckInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // The handler only sets isExpireUpdated, which okButton_Click checks before writing the
        // interval back to ConceptData.
        this.autoExpireCheckInterval.ValueChanged += new EventHandler(this.autoExpireCheckInterval_ValueChanged);
        this.automaticCheckUpdates.AutoSize = true;
        this.automaticCheckUpdates.Location = new Point(15, 42);
        this.automaticCheckUpdates.Name = StringResolver.ResolveString(1740136541);
        this.automaticCheckUpdates.Size = new Size(94, 17);
        this.automaticCheckUpdates.TabIndex = 1;
        this.automaticCheckUpdates.Text = StringResolver.ResolveString(1740136878);
        this.automaticCheckUpdates.UseVisualStyleBackColor = true;
        this.automaticCheckUpdates.WRememberCheckState = true;
        this.automaticCheckUpdates.CheckedChanged += new EventHandler(this.automaticCheckUpdates_CheckedChanged);
        this.installAutomatedUpdates.AutoSize = true;
        this.installAutomatedUpdates.Location = new Point(15, 19);
        this.installAutomatedUpdates.Name = StringResolver.ResolveString(1740136885);
        this.installAutomatedUpdates.Size = new Size(66, 17);
        this.installAutomatedUpdates.TabIndex = 0;
        this.installAutomatedUpdates.Text = StringResolver.ResolveString(1740136836);
        this.installAutomatedUpdates.UseVisualStyleBackColor = true;
        this.installAutomatedUpdates.WRememberCheckState = true;
        this.groupBox3.Controls.Add(this.runDate);
        this.groupBox3.Location = new Point(13, 13);
        this.groupBox3.Name = StringResolver.ResolveString(1740125997);
        this.groupBox3.Size = new Size(279, 159);
        this.groupBox3.TabIndex = 6;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringResolver.ResolveString(1740136853);
        this.runDate.Location = new Point(15, 20);
        this.runDate.Name = StringResolver.ResolveString(1740137235);
        this.runDate.Size = new Size(184, 133);
        this.runDate.TabIndex = 0;
        this.runDate.InitialiseWithoutDate(true);
        this.applyFilter.AutoSize = true;
        this.applyFilter.Location = new Point(15, 19);
        this.applyFilter.Name = StringResolver.ResolveString(1740136928);
        this.applyFilter.Size = new Size(88, 17);
        this.applyFilter.TabIndex = 6;
        this.applyFilter.Text = StringResolver.ResolveString(1740113722);
        this.applyFilter.UseVisualStyleBackColor = true;
        this.applyFilter.WRememberCheckState = true;
        this.applyFilter.CheckedChanged += new EventHandler(this.applyFilter_CheckedChanged);
        // filterSetExisting and filterClearExisting share filterGroupBox, so they are mutually
        // exclusive; applyFilter is a checkbox and is not part of that group.
        this.filterGroupBox.Controls.Add(this.filterSetExisting);
        this.filterGroupBox.Controls.Add(this.filterClearExisting);
        this.filterGroupBox.Controls.Add(this.applyFilter);
        this.filterGroupBox.Location = new Point(13, 309);
        this.filterGroupBox.Name = StringResolver.ResolveString(1740125178);
        this.filterGroupBox.Size = new Size(278, 91);
        this.filterGroupBox.TabIndex = 7;
        this.filterGroupBox.TabStop = false;
        this.filterGroupBox.Text = StringResolver.ResolveString(1740136909);
        this.filterSetExisting.AutoSize = true;
        this.filterSetExisting.Enabled = false;
        this.filterSetExisting.Location = new Point(37, 66);
        this.filterSetExisting.Name = StringResolver.ResolveString(1740136896);
        this.filterSetExisting.Size = new Size(69, 17);
        this.filterSetExisting.TabIndex = 8;
        this.filterSetExisting.Text = StringResolver.ResolveString(1740136744);
        this.filterSetExisting.UseVisualStyleBackColor = true;
        this.filterSetExisting.WRememberCheckState = true;
        this.filterClearExisting.AutoSize = true;
        // filterClearExisting is the default filter mode, matching the fallback
        // applyFilter_CheckedChanged picks when neither radio is checked.
        this.filterClearExisting.Checked = true;
        this.filterClearExisting.Enabled = false;
        this.filterClearExisting.Location = new Point(36, 43);
        this.filterClearExisting.Name = StringResolver.ResolveString(1740136763);
        this.filterClearExisting.Size = new Size(72, 17);
        this.filterClearExisting.TabIndex = 7;
        this.filterClearExisting.TabStop = true;
        this.filterClearExisting.Text = StringResolver.ResolveString(1740136704);
        this.filterClearExisting.UseVisualStyleBackColor = true;
        this.filterClearExisting.WRememberCheckState = true;
        this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        // With ShowDialog, clicking this button sets the form's DialogResult to OK, and
        // OptionsForm_FormClosing then takes its save branch.
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Image = ((Image)(ImageResources.GetOkImage()));
        this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.okButton.Location = new Point(105, 410);
        this.okButton.Name = StringResolver.ResolveString(1740136720);
        this.okButton.Size = new Size(186, 23);
        this.okButton.TabIndex = 8;
        this.okButton.Text = StringResolver.ResolveString(1740136802);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(308, 445);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.filterGroupBox);
        base.Controls.Add(this.groupBox3);
        base.Controls.Add(this.automaticGroupBox);
        base.Controls.Add(this.cancelButton);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = ((Icon)(resources.GetObject(StringResolver.ResolveString(1740123742))));
        base.Name = StringResolver.ResolveString(1740136776);
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(1740136789);
        // Both handlers are attached after all controls exist, so OptionsForm_Load can restore
        // each control's saved state.
        base.FormClosing += new FormClosingEventHandler(this.OptionsForm_FormClosing);
        base.Load += new EventHandler(this.OptionsForm_Load);
        this.automaticGroupBox.ResumeLayout(false);
        this.automaticGroupBox.PerformLayout();
        ((ISupportInitialize)(this.autoExpireCheckInterval)).EndInit();
        this.groupBox3.ResumeLayout(false);
        this.filterGroupBox.ResumeLayout(false);
        this.filterGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Restores each control's saved state using the form's Name as the key, then loads the
    /// interval. If a restore changes a checkbox's Checked state, its CheckedChanged handler runs
    /// and updates which dependent controls are enabled.
    /// </summary>
    private void OptionsForm_Load(object sender, EventArgs e)
    {
        this.cancelButton.Initialise(base.Name);
        this.runDate.InitialiseDate(base.Name);
        this.installAutomatedUpdates.InitialiseUserOptions(base.Name);
        this.automaticCheckUpdates.InitialiseUserOptions(base.Name);
        this.expiredOnly.InitialiseUserOptions(base.Name);
        this.expiredOrSooner.InitialiseUserOptions(base.Name);
        this.applyFilter.InitialiseUserOptions(base.Name);
        this.filterClearExisting.InitialiseUserOptions(base.Name);
        this.filterSetExisting.InitialiseUserOptions(base.Name);
        // Must return a value between 1 and 100 or the NumericUpDown throws. Because this
        // assignment raises ValueChanged when the value differs, it can set isExpireUpdated.
        this.autoExpireCheckInterval.Value = ConceptData.GetExpiryCheckInterval();
    }

    /// <summary>
    /// A Cancel result asks cancelButton whether closing may proceed and keeps the form open if
    /// not. Any other result, OK included, saves the cancel button, the run date and the seven
    /// option controls. The interval is not saved here; okButton_Click saves it.
    /// </summary>
    private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (base.DialogResult == DialogResult.Cancel)
        {
            // Setting e.Cancel keeps the dialog open, and the return skips the save branch so
            // nothing is persisted.
            if (!this.cancelButton.CancelOk())
            {
                e.Cancel = true;
                return;
            }
        }
        else
        {
            this.cancelButton.SaveOptions();
            this.runDate.SaveDate();
            this.installAutomatedUpdates.SaveOptions();
            this.automaticCheckUpdates.SaveOptions();
            this.expiredOnly.SaveOptions();
            this.expiredOrSooner.SaveOptions();
            this.applyFilter.SaveOptions();
            this.filterClearExisting.SaveOptions();
            this.filterSetExisting.SaveOptions();
        }
    }

    /// <summary>
    /// Keeps the expiry radio buttons consistent with the checkbox. Checking it when neither radio
    /// is selected forces expiredOrSooner. Both radios are then enabled or disabled together, and
    /// the interval box's state is recomputed.
    /// </summary>
    private void automaticCheckUpdates_CheckedChanged(object sender, EventArgs e)
    {
        if (this.automaticCheckUpdates.Checked && !this.expiredOnly.Checked && !this.expiredOrSooner.Checked)
        {
            // Setting Checked here raises expiredOrSooner_CheckedChanged at once, and because
            // automaticCheckUpdates is already checked, that call enables the interval box.
            this.expiredOrSooner.Checked = true;
        }
        this.expiredOnly.Enabled = (this.expiredOrSooner.Enabled = this.automaticCheckUpdates.Checked);
        // Called directly because toggling automaticCheckUpdates does not raise the radio's event.
        // For example, unchecking automaticCheckUpdates while expiredOrSooner is selected must
        // disable the interval box, since true && false gives false.
        this.expiredOrSooner_CheckedChanged(sender, e);
    }

    /// <summary>
    /// Same pattern as automaticCheckUpdates_CheckedChanged for the filter. If neither filter radio
    /// is selected, filterClearExisting is chosen, and both radios follow applyFilter's enabled
    /// state.
    /// </summary>
    private void applyFilter_CheckedChanged(object sender, EventArgs e)
    {
        if (this.applyFilter.Checked && !this.filterClearExisting.Checked && !this.filterSetExisting.Checked)
        {
            this.filterClearExisting.Checked = true;
        }
        this.filterClearExisting.Enabled = (this.filterSetExisting.Enabled = this.applyFilter.Checked);
    }

    /// <summary>
    /// The interval box is editable only when both conditions hold. With expiredOnly selected, or
    /// automatic checking off, it stays disabled, and its value is still passed to GetItems.
    /// </summary>
    private void expiredOrSooner_CheckedChanged(object sender, EventArgs e)
    {
        this.autoExpireCheckInterval.Enabled = (this.expiredOrSooner.Checked && this.automaticCheckUpdates.Checked);
    }

    /// <summary>
    /// Builds up to two ChangeRecord entries in a fresh EntryViewer and shows them. One entry
    /// covers all items from GetItems() when installAutomatedUpdates is checked, and one covers the
    /// items chosen by interval, mode and run date when automaticCheckUpdates is checked. Both
    /// entries share the same filter option.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        AppTheme appTheme = new AppTheme();
        if (this.isExpireUpdated)
        {
            // The interval is written and the concept saved before any records are built, so the
            // save happens even when no entries result.
            ConceptData.SetExpiryCheckInterval(Convert.ToInt32(this.autoExpireCheckInterval.Value));
            ConceptData.SaveConcept();
        }
        EntryViewer entryViewer = new EntryViewer();
        // Filter mode mapping: applyFilter unchecked gives None, checked with filterClearExisting
        // gives ClearExisting, and checked otherwise gives SetExisting.
        Defaults.FilterOptions filterOption = Defaults.FilterOptions.None;
        if (this.applyFilter.Checked)
        {
            if (this.filterClearExisting.Checked)
            {
                filterOption = Defaults.FilterOptions.ClearExisting;
            }
            else
            {
                filterOption = Defaults.FilterOptions.SetExisting;
            }
        }
        if (this.installAutomatedUpdates.Checked)
        {
            List<AppTheme.SettingsItem> items = appTheme.GetItems();
            // An empty item list adds no record, so an enabled option with nothing to process
            // contributes nothing.
            if (items.Count > 0)
            {
                // itemIds and itemNames are filled in the same loop, so index i in each list
                // refers to the same item when passed to ChangeRecord.
                List<int> itemIds = new List<int>();
                List<string> itemNames = new List<string>();
                foreach (AppTheme.SettingsItem item in items)
                {
                    itemIds.Add(item.itemId);
                    itemNames.Add(item.itemName);
                }
                ChangeRecord record = new ChangeRecord(WDatabaseOptions.sqlConAldaTor, Defaults.ReportKind.StartShiftUpdate, this.runDate.GetDate(), filterOption, itemIds, itemNames);
                entryViewer.AddEntry(record);
            }
        }
        if (this.automaticCheckUpdates.Checked)
        {
            // expiredOnly selects AutoExpiredUpdatesOnly, otherwise
            // AutoExpiredOrSoonerCheckUpdates is used. For example, expiredOrSooner with an
            // interval of 7 passes 7 and that second mode. Convert.ToInt32 turns the decimal
            // interval into the int GetItems expects.
            List<AppTheme.SettingsItem> expiredItems = appTheme.GetItems(Convert.ToInt32(this.autoExpireCheckInterval.Value), this.expiredOnly.Checked ? AppTheme.ItemMode.AutoExpiredUpdatesOnly : AppTheme.ItemMode.AutoExpiredOrSoonerCheckUpdates, this.runDate.GetDate());
            if (expiredItems.Count > 0)
            {
                List<int> expiredIds = new List<int>();
                List<string> expiredNames = new List<string>();
                foreach (AppTheme.SettingsItem expiredItem in expiredItems)
                {
                    expiredIds.Add(expiredItem.itemId);
                    expiredNames.Add(expiredItem.itemName);
                }
                ChangeRecord expiredRecord = new ChangeRecord(WDatabaseOptions.sqlConAldaTor, Defaults.ReportKind.ExpiredUpdate, this.runDate.GetDate(), filterOption, expiredIds, expiredNames);
                entryViewer.AddEntry(expiredRecord);
            }
        }
        // No entries means both options were off or both item lists were empty. The user is told
        // about the run date, and ShowAll is skipped. With ShowDialog, the OK DialogResult still
        // closes the form after this handler returns.
        if (entryViewer.GetEntries().Count == 0)
        {
            MessageBox.Show(StringResolver.ResolveString(1740136127) + this.runDate.GetDate().ToShortDateString() + StringResolver.ResolveString(1740136174), StringResolver.ResolveString(1740136166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        entryViewer.ShowAll();
    }

    /// <summary>
    /// Any change to the interval, whether typed, spun or set in code, marks it for saving on OK.
    /// </summary>
    private void autoExpireCheckInterval_ValueChanged(object sender, EventArgs e)
    {
        this.isExpireUpdated = true;
    }
    #endregion
}
