/*
 * Shows a Crystal ReportDocument in a docked viewer with buttons to cancel, export, show an email
 * notice and confirm printing. After the form closes, the caller reads SaveChosen to learn whether
 * the user confirmed the print with Yes.
 */
using AldaTor;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportViewerForm : Form
{
    /// <summary>
    /// Only a Yes to the Stamp prompt sets this true; No sets it false and the Cancel button leaves
    /// it unchanged.
    /// </summary>
    public bool SaveChosen;
    private Defaults.ReportKind _WhichViewer;
    private ReportDocument _ReportDocument;

    public ReportViewerForm(ReportDocument pReportDocument, Defaults.ReportKind pWhichViewer)
    {
        InitializeComponent();
        _ReportDocument = pReportDocument;
        _WhichViewer = pWhichViewer;
        crReportViewer.Zoom(1);
        crReportViewer.ReportSource = _ReportDocument;
        // Runs after InitializeComponent, so it replaces the designer title; every kind except
        // Report is titled Label.
        Text = (_WhichViewer == Defaults.ReportKind.Report) ? "Report" : "Label";
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>  
    /// Required designer variable.  
    /// </summary>  
    private System.ComponentModel.IContainer components = null;

    #region " Windows Form Designer generated code "

    private CrystalDecisions.Windows.Forms.CrystalReportViewer crReportViewer;
    private System.Windows.Forms.Button Button1;
    private System.Windows.Forms.Button Button2;
    private System.Windows.Forms.Button Button3;
    private System.Windows.Forms.Button Button4;

    private System.Windows.Forms.Button ButtonClose;

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
        crReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
        ButtonClose = new System.Windows.Forms.Button();
        Button1 = new System.Windows.Forms.Button();
        Button3 = new System.Windows.Forms.Button();
        Button2 = new System.Windows.Forms.Button();
        Button4 = new System.Windows.Forms.Button();
        SuspendLayout();
        // 
        // crReportViewer
        // 
        crReportViewer.ActiveViewIndex = -1;
        crReportViewer.BorderStyle = BorderStyle.FixedSingle;
        crReportViewer.Cursor = Cursors.Default;
        crReportViewer.Dock = DockStyle.Fill;
        crReportViewer.EnableDrillDown = false;
        crReportViewer.Location = new Point(0, 0);
        crReportViewer.Name = "crReportViewer";
        crReportViewer.SelectionFormula = "";
        crReportViewer.ShowExportButton = false;
        crReportViewer.ShowGroupTreeButton = false;
        crReportViewer.ShowRefreshButton = false;
        crReportViewer.Size = new Size(967, 590);
        crReportViewer.TabIndex = 0;
        crReportViewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
        crReportViewer.ViewTimeSelectionFormula = "";
        // 
        // ButtonClose
        // 
        ButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButtonClose.Image = ImageResources.fileclose;
        ButtonClose.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonClose.Location = new Point(761, 0);
        ButtonClose.Name = "ButtonClose";
        ButtonClose.Size = new Size(100, 24);
        ButtonClose.TabIndex = 4;
        ButtonClose.Text = "Cancel";
        ButtonClose.Click += ButtonClose_Click;
        // 
        // Button1
        // 
        Button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        Button1.Enabled = false;
        Button1.Image = ImageResources.fileprint;
        Button1.ImageAlign = ContentAlignment.MiddleLeft;
        Button1.Location = new Point(443, 0);
        Button1.Name = "Button1";
        Button1.Size = new Size(100, 24);
        Button1.TabIndex = 2;
        Button1.Text = "Hidden";
        Button1.Visible = false;
        // 
        // Button3
        // 
        Button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        Button3.Image = ImageResources.printer;
        Button3.ImageAlign = ContentAlignment.MiddleLeft;
        Button3.Location = new Point(867, 0);
        Button3.Name = "Button3";
        Button3.Size = new Size(100, 24);
        Button3.TabIndex = 5;
        Button3.Text = "Stamp";
        Button3.Click += Button3_Click;
        // 
        // Button2
        // 
        Button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        Button2.Image = ImageResources.mail;
        Button2.ImageAlign = ContentAlignment.MiddleLeft;
        Button2.Location = new Point(549, 0);
        Button2.Name = "Button2";
        Button2.Size = new Size(100, 24);
        Button2.TabIndex = 1;
        Button2.Text = "Email";
        Button2.Click += Button2_Click;
        // 
        // Button4
        // 
        Button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        Button4.Image = ImageResources.document;
        Button4.ImageAlign = ContentAlignment.MiddleLeft;
        Button4.Location = new Point(655, 0);
        Button4.Name = "Button4";
        Button4.Size = new Size(100, 24);
        Button4.TabIndex = 3;
        Button4.Text = "Txt File";
        Button4.Click += Button4_Click;
        // 
        // ReportViewerForm
        // 
        AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(967, 590);
        Controls.Add(ButtonClose);
        Controls.Add(Button1);
        Controls.Add(Button3);
        Controls.Add(Button2);
        Controls.Add(Button4);
        Controls.Add(crReportViewer);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "CrystalReportViewer";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Crystal Report Viewer";
        ResumeLayout(false);
    }

    private void Button4_Click(object sender, EventArgs e)
    {
        // Opens the viewer's export dialog even though its toolbar export button is hidden.
        crReportViewer.ExportReport();
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void Button2_Click(object sender, EventArgs e)
    {
        TopMostMessageBox.Show("You are currently in preview mode.  This feature could work, but there is currently no client connection to the database from here.  You would need to implement the functionality on any client machines that you wanted to use this feature, and utilize the database table to map the report ID to a particular button on the main menu.");
    }

    private void Button3_Click(object sender, EventArgs e)
    {
        var pressedYes = ShowSaveDialog();
        // Cancel keeps the form open; Yes or No records the answer and closes it.
        if (pressedYes != DialogResult.Cancel)
        {
            SaveChosen = (pressedYes == DialogResult.Yes);
            Close();
        }
    }

    public DialogResult ShowSaveDialog()
    {
        // Button3 of Yes/No/Cancel is Cancel, so pressing Enter dismisses the prompt without
        // recording an answer.
        return TopMostMessageBox.Show("Is this printed?  To confirm, please us the Yes button.  Note that you can view this screen before printing, the only time we need to know, is that you pressed the Yes button indeed printed.", "Verify Printed - User", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
    }

    #endregion  
}
