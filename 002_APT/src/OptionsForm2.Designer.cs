using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed partial class OptionsForm2
{
	public enum FormMode
	{
		Checker
	}

	/// <summary>
	/// Lays out the controls the form's code uses: the database page with its management control,
	/// and a button that closes the form.
	/// </summary>
	private void InitialiseComponent()
	{
		this.components = new Container();
		this.tbcOptions = new TabControl();
		this.tabPage5 = new TabPage();
		this.databaseManagement = new WDatabaseManagement();
		this.button7 = new Button();
		this.tbcOptions.SuspendLayout();
		this.tabPage5.SuspendLayout();
		this.SuspendLayout();
		this.databaseManagement.Dock = DockStyle.Fill;
		this.databaseManagement.Name = "databaseManagement";
		this.tabPage5.Controls.Add(this.databaseManagement);
		this.tabPage5.Name = "tabPage5";
		this.tabPage5.Text = "Database";
		this.tbcOptions.Controls.Add(this.tabPage5);
		this.tbcOptions.Location = new Point(8, 8);
		this.tbcOptions.Name = "tbcOptions";
		this.tbcOptions.Size = new Size(440, 120);
		this.button7.DialogResult = DialogResult.OK;
		this.button7.Location = new Point(373, 136);
		this.button7.Name = "button7";
		this.button7.Size = new Size(75, 23);
		this.button7.Text = "OK";
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(456, 167);
		this.Controls.Add(this.tbcOptions);
		this.Controls.Add(this.button7);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "OptionsForm2";
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Options";
		this.tabPage5.ResumeLayout(false);
		this.tbcOptions.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	private void InitialiseControls()
	{
		this.AcceptButton = this.button7;
		this.CancelButton = this.button7;
		this.tbcOptions.SelectedTab = this.tabPage5;
	}
}
