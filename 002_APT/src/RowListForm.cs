/*
 * Builds the layout of a form with labels, three text boxes, a list view and a Save button; the
 * class wires no event handlers and neither fills nor reads any field values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AldaTor;

public sealed class RowListForm : Form
{
    private IContainer components = null;

    public RowListForm() { InitializeComponent(); }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #region " Windows Form Designer generated code "

    private Button ButtonSave;
    private WListView lstvw;
    private Label BIDLabel;
    private Label Label6;
    private TextBox TBIDText;
    private Label Label7;
    private Label Label1;
    private TextBox TextBox1;
    private Label Label2;
    private TextBox TextBox2;

    private void InitializeComponent()
    {
        ButtonSave = new Button();
        lstvw = new WListView();
        BIDLabel = new Label();
        Label6 = new Label();
        TBIDText = new TextBox();
        Label7 = new Label();
        Label1 = new Label();
        TextBox1 = new TextBox();
        Label2 = new Label();
        TextBox2 = new TextBox();
        SuspendLayout();
        // 
        // btnSave
        // 
        ButtonSave.Location = new System.Drawing.Point(22, 280);
        ButtonSave.Name = "btnSave";
        ButtonSave.Size = new System.Drawing.Size(75, 23);
        ButtonSave.TabIndex = 0;
        ButtonSave.Text = "Save";
        ButtonSave.UseVisualStyleBackColor = true;
        // 
        // lstvw
        // 
        lstvw.AllowDrop = true;
        lstvw.AllowRowReorder = true;
        lstvw.Location = new System.Drawing.Point(22, 114);
        lstvw.Name = "lstvw";
        lstvw.Size = new System.Drawing.Size(872, 155);
        lstvw.TabIndex = 1;
        lstvw.UseCompatibleStateImageBehavior = false;
        lstvw.WIDColumnForRememberingRow = -1;
        lstvw.WRememberColumnOrder = false;
        lstvw.WRememberColumnWidth = false;
        lstvw.WRememberSort = false;
        lstvw.WSortColumn = 0;
        lstvw.WSorting = SortOrder.None;
        // 
        // BIDLabel
        // 
        BIDLabel.AutoSize = true;
        BIDLabel.Location = new System.Drawing.Point(22, 36);
        BIDLabel.Name = "BIDLabel";
        BIDLabel.Size = new System.Drawing.Size(35, 13);
        BIDLabel.TabIndex = 2;
        BIDLabel.Text = "label2";
        // 
        // Label6
        // 
        Label6.AutoSize = true;
        Label6.Location = new System.Drawing.Point(22, 14);
        Label6.Name = "Label6";
        Label6.Size = new System.Drawing.Size(83, 13);
        Label6.TabIndex = 3;
        Label6.Text = "Builder\'s Code";
        // 
        // TBIDText
        // 
        TBIDText.Location = new System.Drawing.Point(110, 62);
        TBIDText.Name = "TBIDText";
        TBIDText.Size = new System.Drawing.Size(395, 20);
        TBIDText.TabIndex = 4;
        // 
        // Label7
        // 
        Label7.AutoSize = true;
        Label7.Location = new System.Drawing.Point(22, 65);
        Label7.Name = "Label7";
        Label7.Size = new System.Drawing.Size(58, 13);
        Label7.TabIndex = 5;
        Label7.Text = "File Code #";
        // 
        // Label1
        // 
        Label1.AutoSize = true;
        Label1.Location = new System.Drawing.Point(561, 65);
        Label1.Name = "Label1";
        Label1.Size = new System.Drawing.Size(42, 13);
        Label1.TabIndex = 7;
        Label1.Text = "Date File Closed";
        // 
        // TextBox1
        // 
        TextBox1.Location = new System.Drawing.Point(649, 62);
        TextBox1.Name = "TextBox1";
        TextBox1.Size = new System.Drawing.Size(65, 20);
        TextBox1.TabIndex = 6;
        // 
        // Label2
        // 
        Label2.AutoSize = true;
        Label2.Location = new System.Drawing.Point(22, 91);
        Label2.Name = "Label2";
        Label2.Size = new System.Drawing.Size(62, 13);
        Label2.TabIndex = 9;
        Label2.Text = "File Address";
        // 
        // TextBox2
        // 
        TextBox2.Location = new System.Drawing.Point(110, 88);
        TextBox2.Name = "TextBox2";
        TextBox2.Size = new System.Drawing.Size(784, 20);
        TextBox2.TabIndex = 8;
        // 
        // RowListForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(942, 315);
        Controls.Add(Label2);
        Controls.Add(TextBox2);
        Controls.Add(Label1);
        Controls.Add(TextBox1);
        Controls.Add(Label7);
        Controls.Add(TBIDText);
        Controls.Add(Label6);
        Controls.Add(BIDLabel);
        Controls.Add(lstvw);
        Controls.Add(ButtonSave);
        Name = "Window1";
        Text = "Editing Default Tasks";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
