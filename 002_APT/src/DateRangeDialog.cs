/*
 * A fixed-size form lets the user pick one date and returns it through the public SelectedDate
 * field. The constructor sets the title from the report kind. On Load, the form's name is passed
 * to the date picker and the cancel button. On FormClosing, the picker is released and the cancel
 * button is disposed. OK copies the picked date before closing, and Cancel sets SelectedDate to
 * DateTime.MinValue to mark that no date was chosen.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed class DateRangeDialog : Form
{
    #region "Windows Form Designer generated variables"
    private IContainer components;
    private WCancelButton cancelButton;
    private Button okButton;
    private DatePicker datePicker;
    /// <summary>
    /// Takes the time at which the instance is created, and keeps it unless OK or Cancel overwrites
    /// it.
    /// </summary>
    public DateTime SelectedDate = DateTime.Now;
    #endregion


    public DateRangeDialog(Defaults.ReportKind kind) : base()
    {
        this.InitializeComponent();

        // Any other kind keeps the title set in InitializeComponent, which is the same resolved
        // string as the Multiple case.
        switch (kind)
        {
            case Defaults.ReportKind.Multiple:
                {
                    this.Text = StringResolver.ResolveString(1740137290);
                    break;
                }
            case Defaults.ReportKind.None:
                {
                    this.Text = StringResolver.ResolveString(1740137303);
                    break;
                }
        }
    }

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeDialog));
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new AldaTor.WCancelButton();
        this.datePicker = new DatePicker();
        this.SuspendLayout();
        //
        //okButton
        //
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Image = (System.Drawing.Image)ImageResources.GetAcceptImage();
        this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.okButton.Location = new System.Drawing.Point(126, 131);
        this.okButton.Name = StringResolver.ResolveString(1740137557);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 10;
        this.okButton.Text = StringResolver.ResolveString(1740125824);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        //
        //cancelButton
        //
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = (System.Drawing.Image)ImageResources.GetCancelImage();
        this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cancelButton.Location = new System.Drawing.Point(12, 131);
        this.cancelButton.Name = StringResolver.ResolveString(1740119282);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = StringResolver.ResolveString(1740119234);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.WRequestConfirmation = true;
        this.cancelButton.WUnsavedChangesExist = false;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        //
        //datePicker
        //
        this.datePicker.Location = new System.Drawing.Point(12, 3);
        this.datePicker.Name = StringResolver.ResolveString(1740137235);
        this.datePicker.Size = new System.Drawing.Size(189, 122);
        this.datePicker.TabIndex = 1;
        this.datePicker.SetOption(true);
        //
        //DateRangeDialog
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(219, 167);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.datePicker);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.ResolveString(1740123742))));
        this.Name = StringResolver.ResolveString(1740137343);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(1740137290);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DateRangeDialog_FormClosing);
        this.Load += new System.EventHandler(this.DateRangeDialog_Load);
        this.ResumeLayout(false);

    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // The date is read before Close because FormClosing releases the picker.
        this.SelectedDate = this.datePicker.GetSelectedDate();
        base.Close();
    }

    private void DateRangeDialog_Load(object sender, EventArgs e)
    {
        this.datePicker.Initialise(base.Name);
        this.cancelButton.Initialise(base.Name);
    }

    private void DateRangeDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.datePicker.Release();
        this.cancelButton.Dispose();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        // Close is not called here, since the button's DialogResult of Cancel is what ends the
        // dialog.
        this.SelectedDate = DateTime.MinValue;
    }
}
