/*
 * Builds a borderless, top-most, centred form with a bold "Please wait" label above a continuous
 * progress bar, then animates it. Showing the form sets the step to 5 and starts a 50 ms timer.
 * Each tick advances the bar until it is full or isCancelled is set, then marks the form
 * completed, stops the timer and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class RoundedProgressForm
{
	/// <summary>
	/// Laid out like LoadingSplashForm: a message above a progress bar on a borderless form.
	/// </summary>
	private void InitialiseComponent()
	{
		this.components = new Container();
		this._pleaseWait = new Label();
		this.timer1 = new Timer(this.components);
		this.progressBar = new ProgressBar();
		this.SuspendLayout();
		this._pleaseWait.AutoSize = true;
		this._pleaseWait.Font = new Font(StringResolver.ResolveString(1740124041), 14f, FontStyle.Bold);
		this._pleaseWait.Location = new Point(16, 9);
		this._pleaseWait.Name = "_pleaseWait";
		this._pleaseWait.TabIndex = 0;
		this._pleaseWait.Text = "Please wait";
		this.timer1.Interval = 50;
		this.timer1.Tick += new EventHandler(this.timer1_Tick);
		this.progressBar.Location = new Point(21, 39);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new Size(397, 17);
		this.progressBar.Style = ProgressBarStyle.Continuous;
		this.progressBar.TabIndex = 1;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(442, 72);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this._pleaseWait);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Name = "RoundedProgressForm";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.TopMost = true;
		this.Shown += new EventHandler(this.RoundedProgressForm_Shown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void RoundedProgressForm_Shown(object sender, EventArgs e)
	{
		this.stepSize = 5;
		this.timer1.Enabled = true;
	}

	/// <summary>
	/// Fills the bar in about a second, then closes the form.
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e)
	{
		// Math.Min keeps Value within Maximum, because ProgressBar throws when Value goes above
		// it. With the default range of 0 to 100 and a step of 5, the bar fills after 20 ticks of
		// 50 ms, about one second.
		this.progressBar.Value = Math.Min(this.progressBar.Maximum, this.progressBar.Value + this.stepSize);
		this.progressPercent = this.progressBar.Value;
		// isCancelled is only read here, so a cancel takes effect on the next tick, after one more
		// step.
		if (this.progressBar.Value == this.progressBar.Maximum || this.isCancelled)
		{
			// Set before Close, so the flag already holds when the form's closing and closed
			// events run.
			this.isCompleted = true;
			this.timer1.Enabled = false;
			this.Close();
		}
	}
}
