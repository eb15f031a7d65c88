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
    private DatePicker documentsLocation;
    private WCheckBox exportSqlInstall;
    private GroupBox sqlExportOptions;
    private WRadioButton isSqlViewsExistSet;
    private WRadioButton isSqlViewsExistClear;
    private WRadioButton isSqlViewsExistSkip;
    private WRadioButton replaceSqlViews;
    private Button okButton;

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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
        this.cancelButton = new WCancelButton();
        this.automaticGroupBox = new GroupBox();
        this.replaceSqlViews = new WRadioButton();
        this.isSqlViewsExistSkip = new WRadioButton();
        this.label2 = new Label();
        this.autoExpireCheckInterval = new NumericUpDown();
        this.automaticCheckUpdates = new WCheckBox();
        this.installAutomatedUpdates = new WCheckBox();
        this.groupBox3 = new GroupBox();
        this.documentsLocation = new DatePicker();
        this.exportSqlInstall = new WCheckBox();
        this.sqlExportOptions = new GroupBox();
        this.isSqlViewsExistSet = new WRadioButton();
        this.isSqlViewsExistClear = new WRadioButton();
        this.okButton = new Button();
        this.automaticGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.autoExpireCheckInterval)).BeginInit();
        this.groupBox3.SuspendLayout();
        this.sqlExportOptions.SuspendLayout();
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
        this.cancelButton.WRequestConfirmation = true;
        this.cancelButton.WUnsavedChangesExist = false;
        this.automaticGroupBox.Controls.Add(this.replaceSqlViews);
        this.automaticGroupBox.Controls.Add(this.isSqlViewsExistSkip);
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
        this.replaceSqlViews.AutoSize = true;
        this.replaceSqlViews.Enabled = false;
        this.replaceSqlViews.Location = new Point(36, 87);
        this.replaceSqlViews.Name = StringResolver.ResolveString(1740136653);
        this.replaceSqlViews.Size = new Size(45, 17);
        this.replaceSqlViews.TabIndex = 7;
        this.replaceSqlViews.Text = StringResolver.ResolveString(1740136665);
        this.replaceSqlViews.UseVisualStyleBackColor = true;
        this.replaceSqlViews.WRememberCheckState = true;
        this.replaceSqlViews.CheckedChanged += new EventHandler(this.replaceSqlViews_CheckedChanged);
        this.isSqlViewsExistSkip.AutoSize = true;
        this.isSqlViewsExistSkip.Checked = true;
        this.isSqlViewsExistSkip.Enabled = false;
        this.isSqlViewsExistSkip.Location = new Point(36, 65);
        this.isSqlViewsExistSkip.Name = StringResolver.ResolveString(1740136658);
        this.isSqlViewsExistSkip.Size = new Size(133, 17);
        this.isSqlViewsExistSkip.TabIndex = 6;
        this.isSqlViewsExistSkip.TabStop = true;
        this.isSqlViewsExistSkip.Text = StringResolver.ResolveString(1740136506);
        this.isSqlViewsExistSkip.UseVisualStyleBackColor = true;
        this.isSqlViewsExistSkip.WRememberCheckState = true;
        this.label2.Location = new Point(140, 84);
        this.label2.Name = StringResolver.ResolveString(1740124163);
        this.label2.Size = new Size(133, 23);
        this.label2.TabIndex = 5;
        this.label2.Text = StringResolver.ResolveString(1740136478);
        this.label2.TextAlign = ContentAlignment.MiddleLeft;
        this.autoExpireCheckInterval.Enabled = false;
        this.autoExpireCheckInterval.Location = new Point(92, 88);
        this.autoExpireCheckInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.autoExpireCheckInterval.Name = StringResolver.ResolveString(1740136569);
        this.autoExpireCheckInterval.Size = new Size(42, 20);
        this.autoExpireCheckInterval.TabIndex = 4;
        this.autoExpireCheckInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
        this.groupBox3.Controls.Add(this.documentsLocation);
        this.groupBox3.Location = new Point(13, 13);
        this.groupBox3.Name = StringResolver.ResolveString(1740125997);
        this.groupBox3.Size = new Size(279, 159);
        this.groupBox3.TabIndex = 6;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringResolver.ResolveString(1740136853);
        this.documentsLocation.Location = new Point(15, 20);
        this.documentsLocation.Name = StringResolver.ResolveString(1740137235);
        this.documentsLocation.Size = new Size(184, 133);
        this.documentsLocation.TabIndex = 0;
        this.documentsLocation.InitialiseWithoutDate(true);
        this.exportSqlInstall.AutoSize = true;
        this.exportSqlInstall.Location = new Point(15, 19);
        this.exportSqlInstall.Name = StringResolver.ResolveString(1740136928);
        this.exportSqlInstall.Size = new Size(88, 17);
        this.exportSqlInstall.TabIndex = 6;
        this.exportSqlInstall.Text = StringResolver.ResolveString(1740113722);
        this.exportSqlInstall.UseVisualStyleBackColor = true;
        this.exportSqlInstall.WRememberCheckState = true;
        this.exportSqlInstall.CheckedChanged += new EventHandler(this.exportSqlInstall_CheckedChanged);
        this.sqlExportOptions.Controls.Add(this.isSqlViewsExistSet);
        this.sqlExportOptions.Controls.Add(this.isSqlViewsExistClear);
        this.sqlExportOptions.Controls.Add(this.exportSqlInstall);
        this.sqlExportOptions.Location = new Point(13, 309);
        this.sqlExportOptions.Name = StringResolver.ResolveString(1740125178);
        this.sqlExportOptions.Size = new Size(278, 91);
        this.sqlExportOptions.TabIndex = 7;
        this.sqlExportOptions.TabStop = false;
        this.sqlExportOptions.Text = StringResolver.ResolveString(1740136909);
        this.isSqlViewsExistSet.AutoSize = true;
        this.isSqlViewsExistSet.Enabled = false;
        this.isSqlViewsExistSet.Location = new Point(37, 66);
        this.isSqlViewsExistSet.Name = StringResolver.ResolveString(1740136896);
        this.isSqlViewsExistSet.Size = new Size(69, 17);
        this.isSqlViewsExistSet.TabIndex = 8;
        this.isSqlViewsExistSet.Text = StringResolver.ResolveString(1740136744);
        this.isSqlViewsExistSet.UseVisualStyleBackColor = true;
        this.isSqlViewsExistSet.WRememberCheckState = true;
        this.isSqlViewsExistClear.AutoSize = true;
        this.isSqlViewsExistClear.Checked = true;
        this.isSqlViewsExistClear.Enabled = false;
        this.isSqlViewsExistClear.Location = new Point(36, 43);
        this.isSqlViewsExistClear.Name = StringResolver.ResolveString(1740136763);
        this.isSqlViewsExistClear.Size = new Size(72, 17);
        this.isSqlViewsExistClear.TabIndex = 7;
        this.isSqlViewsExistClear.TabStop = true;
        this.isSqlViewsExistClear.Text = StringResolver.ResolveString(1740136704);
        this.isSqlViewsExistClear.UseVisualStyleBackColor = true;
        this.isSqlViewsExistClear.WRememberCheckState = true;
        this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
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
        base.Controls.Add(this.sqlExportOptions);
        base.Controls.Add(this.groupBox3);
        base.Controls.Add(this.automaticGroupBox);
        base.Controls.Add(this.cancelButton);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = ((Icon)(resources.GetObject(StringResolver.ResolveString(1740123742))));
        base.Name = StringResolver.ResolveString(1740136776);
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(1740136789);
        base.FormClosing += new FormClosingEventHandler(this.OptionsForm_FormClosing);
        base.Load += new EventHandler(this.OptionsForm_Load);
        this.automaticGroupBox.ResumeLayout(false);
        this.automaticGroupBox.PerformLayout();
        ((ISupportInitialize)(this.autoExpireCheckInterval)).EndInit();
        this.groupBox3.ResumeLayout(false);
        this.sqlExportOptions.ResumeLayout(false);
        this.sqlExportOptions.PerformLayout();
        this.ResumeLayout(false);
    }

    private void OptionsForm_Load(object sender, EventArgs e)
    {
        this.cancelButton.Initialise(base.Name);
        this.documentsLocation.InitialiseDate(base.Name);
        this.installAutomatedUpdates.InitialiseUserOptions(base.Name);
        this.automaticCheckUpdates.InitialiseUserOptions(base.Name);
        this.isSqlViewsExistSkip.InitialiseUserOptions(base.Name);
        this.replaceSqlViews.InitialiseUserOptions(base.Name);
        this.exportSqlInstall.InitialiseUserOptions(base.Name);
        this.isSqlViewsExistClear.InitialiseUserOptions(base.Name);
        this.isSqlViewsExistSet.InitialiseUserOptions(base.Name);
        this.autoExpireCheckInterval.Value = ConceptData.GetPriority();
    }

    private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (base.DialogResult == DialogResult.Cancel)
        {
            if (!this.cancelButton.CancelOk())
            {
                e.Cancel = true;
                return;
            }
        }
        else
        {
            this.cancelButton.SaveOptions();
            this.documentsLocation.SaveDate();
            this.installAutomatedUpdates.SaveOptions();
            this.automaticCheckUpdates.SaveOptions();
            this.isSqlViewsExistSkip.SaveOptions();
            this.replaceSqlViews.SaveOptions();
            this.exportSqlInstall.SaveOptions();
            this.isSqlViewsExistClear.SaveOptions();
            this.isSqlViewsExistSet.SaveOptions();
        }
    }

    private void automaticCheckUpdates_CheckedChanged(object sender, EventArgs e)
    {
        if (this.automaticCheckUpdates.Checked && !this.isSqlViewsExistSkip.Checked && !this.replaceSqlViews.Checked)
        {
            this.replaceSqlViews.Checked = true;
        }
        this.isSqlViewsExistSkip.Enabled = (this.replaceSqlViews.Enabled = this.automaticCheckUpdates.Checked);
        this.replaceSqlViews_CheckedChanged(sender, e);
    }

    private void exportSqlInstall_CheckedChanged(object sender, EventArgs e)
    {
        if (this.exportSqlInstall.Checked && !this.isSqlViewsExistClear.Checked && !this.isSqlViewsExistSet.Checked)
        {
            this.isSqlViewsExistClear.Checked = true;
        }
        this.isSqlViewsExistClear.Enabled = (this.isSqlViewsExistSet.Enabled = this.exportSqlInstall.Checked);
    }

    private void replaceSqlViews_CheckedChanged(object sender, EventArgs e)
    {
        this.autoExpireCheckInterval.Enabled = (this.replaceSqlViews.Checked && this.automaticCheckUpdates.Checked);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        AppTheme appTheme = new AppTheme();
        if (this.isExpireUpdated)
        {
            ConceptData.SetPriority(Convert.ToInt32(this.autoExpireCheckInterval.Value));
            ConceptData.SaveConcept();
        }
        EntryViewer entryViewer = new EntryViewer();
        Defaults.FilterOptions filterOption = Defaults.FilterOptions.None;
        if (this.exportSqlInstall.Checked)
        {
            if (this.isSqlViewsExistClear.Checked)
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
            if (items.Count > 0)
            {
                List<int> list = new List<int>();
                List<string> list2 = new List<string>();
                foreach (AppTheme.SettingsItem item in items)
                {
                    list.Add(item.itemId);
                    list2.Add(item.itemName);
                }
                ChangeRecord record = new ChangeRecord(WDatabaseOptions.sqlConAldaTor, Defaults.ReportKind.StartShiftUpdate, this.documentsLocation.GetDate(), filterOption, list, list2);
                entryViewer.AddEntry(record);
            }
        }
        if (this.automaticCheckUpdates.Checked)
        {
            List<AppTheme.SettingsItem> expiredItems = appTheme.GetItems(Convert.ToInt32(this.autoExpireCheckInterval.Value), this.isSqlViewsExistSkip.Checked ? AppTheme.ItemMode.AutoExpiredUpdatesOnly : AppTheme.ItemMode.AutoExpiredOrSoonerCheckUpdates, this.documentsLocation.GetDate());
            if (expiredItems.Count > 0)
            {
                List<int> list3 = new List<int>();
                List<string> list4 = new List<string>();
                foreach (AppTheme.SettingsItem expiredItem in expiredItems)
                {
                    list3.Add(expiredItem.itemId);
                    list4.Add(expiredItem.itemName);
                }
                ChangeRecord expiredRecord = new ChangeRecord(WDatabaseOptions.sqlConAldaTor, Defaults.ReportKind.ExpiredUpdate, this.documentsLocation.GetDate(), filterOption, list3, list4);
                entryViewer.AddEntry(expiredRecord);
            }
        }
        if (entryViewer.GetEntries().Count == 0)
        {
            MessageBox.Show(StringResolver.ResolveString(1740136127) + this.documentsLocation.GetDate().ToShortDateString() + StringResolver.ResolveString(1740136174), StringResolver.ResolveString(1740136166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        entryViewer.ShowAll();
    }

    private void autoExpireCheckInterval_ValueChanged(object sender, EventArgs e)
    {
        this.isExpireUpdated = true;
    }
    #endregion
}
