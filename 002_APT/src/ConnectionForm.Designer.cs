using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed partial class ConnectionForm
{
	/// <summary>
	/// The form's own code uses none of its filter controls, so only the two closing buttons are laid
	/// out.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this._btnSave = new Button();
		this._btnCancel = new WCancelButton();
		this.SuspendLayout();
		this._btnSave.DialogResult = DialogResult.OK;
		this._btnSave.Location = new Point(116, 12);
		this._btnSave.Name = "_btnSave";
		this._btnSave.Size = new Size(75, 23);
		this._btnSave.TabIndex = 0;
		this._btnSave.Text = "Save";
		this._btnCancel.DialogResult = DialogResult.Cancel;
		this._btnCancel.Location = new Point(197, 12);
		this._btnCancel.Name = "_btnCancel";
		this._btnCancel.Size = new Size(75, 23);
		this._btnCancel.TabIndex = 1;
		this._btnCancel.Text = "Cancel";
		this.AcceptButton = this._btnSave;
		this.CancelButton = this._btnCancel;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(284, 47);
		this.Controls.Add(this._btnSave);
		this.Controls.Add(this._btnCancel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ConnectionForm";
		this.StartPosition = FormStartPosition.CenterParent;
		this.ResumeLayout(false);
	}
}
