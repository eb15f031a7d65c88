/*
 * A splash window that is always on top and clipped to a rounded rectangle, which fades in while a
 * timer sweeps its progress bar back and forth. The constructor and Load start it at zero opacity;
 * Load then sizes the sweep and starts the timer. Each tick moves the bar and reverses it near
 * either end. It also derives percentComplete and, during the first sweep only, raises the opacity
 * to match the bar. Callers ask it to finish through SetCancelled, and it closes itself on a tick
 * once that flag is set and at least one reversal has happened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed class LoadingSplashForm : Form
{
	[DllImport("Gdi32.dll")]
	private static extern IntPtr CreateRoundRectRgn(int Left, int Top, int Right, int Bottom, int Width, int Height);
	[DllImport("Gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);

	// Methods
	public LoadingSplashForm()
	{
		this.Opacity = 0.0;
		this.InitialiseComponent();
		// Built after InitialiseComponent, so Width and Height reflect the size set there; the
		// last two arguments are the 30-pixel width and height of the corner ellipses.
		IntPtr roundRegion = CreateRoundRectRgn(0, 0, Width, Height, 0x1e, 0x1e);
		Region = Region.FromHrgn(roundRegion);
		// FromHrgn copies the region, so the handle is freed here.
		DeleteObject(roundRegion);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitialiseComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadingSplashForm));
		this.lblMessage = new Label();
		this.timer = new Timer(this.components);
		this.progressBar = new ProgressBar();
		this.SuspendLayout();
		this.lblMessage.AutoSize = true;
		this.lblMessage.BackColor = SystemColors.Control;
		this.lblMessage.Font = new Font(StringResolver.ResolveString(1740124041), 14f, FontStyle.Bold);
		this.lblMessage.Location = new Point(16, 9);
		this.lblMessage.Name = StringResolver.ResolveString(1740124163);
		this.lblMessage.Size = new Size(407, 27);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Text = StringResolver.ResolveString(1740134733);
		this.lblMessage.UseWaitCursor = true;
		this.timer.Tick += new EventHandler(this.timer_Tick);
		this.progressBar.Location = new Point(21, 39);
		this.progressBar.Name = StringResolver.ResolveString(1740124147);
		this.progressBar.Size = new Size(397, 17);
		this.progressBar.Style = ProgressBarStyle.Continuous;
		this.progressBar.TabIndex = 1;
		this.progressBar.UseWaitCursor = true;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = SystemColors.Control;
		this.ClientSize = new Size(442, 72);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = (Icon)resources.GetObject(StringResolver.ResolveString(1740123742));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResolver.ResolveString(1740134079);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringResolver.ResolveString(1740134025);
		this.TopMost = true;
		this.UseWaitCursor = true;
		this.Load += new EventHandler(this.LoadingSplashForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public bool GetCancelled()
	{
		return this.isCancelled;
	}

	public void SetCancelled(bool Cancelled)
	{
		this.isCancelled = Cancelled;
	}

	public int GetPercentComplete()
	{
		return this.percentComplete;
	}

	public void SetPercentComplete(int Percent)
	{
		this.percentComplete = Percent;
	}

	private void LoadingSplashForm_Load(object sender, EventArgs e)
	{
		this.Opacity = 0.0;
		this.timer.Interval = 10;
		this.progressBar.Maximum = 1000000;
		this.progressBar.Value = this.progressBar.Minimum;
		// Computed after Interval is set because it depends on it: 1,000,000 × 10 / 2000 = 5,000
		// per tick. One end-to-end sweep therefore takes 200 ticks, about two seconds at the
		// nominal 10 ms interval.
		this.step = this.progressBar.Maximum * this.timer.Interval / 2000;
		this.timer.Enabled = true;
	}

	private void timer_Tick(object sender, EventArgs e)
	{
		this.progressBar.Value = this.forward ? this.progressBar.Value + this.step : this.progressBar.Value - this.step;
		// Reverses when the bar comes within one step of either end. Going up, 995,000 is not past
		// 1,000,000 − 5,000 but 1,000,000 is; going down, 0 is below 5,000. Flipping RightToLeft
		// together with RightToLeftLayout mirrors the bar so it fills from the other side.
		if (this.progressBar.Value < this.progressBar.Minimum + this.step || this.progressBar.Value > this.progressBar.Maximum - this.step)
		{
			this.forward = !this.forward;
			this.hasCycled = true;
			this.progressBar.RightToLeft = this.forward ? RightToLeft.No : RightToLeft.Yes;
			this.progressBar.RightToLeftLayout = !this.forward;
		}
		// Recomputed on every tick, so a value given through SetPercentComplete lasts only until
		// the next tick; 995,000 gives 100 × 995,000 / 1,000,000 = 99.
		this.percentComplete = 100 * this.progressBar.Value / this.progressBar.Maximum;
		if (!this.hasCycled)
		{
			// Runs only before the first reversal; hasCycled is set in that same tick before this
			// check, so the opacity stays at the last value reached, 0.995 with the numbers from
			// Load.
			this.Opacity = Convert.ToDouble(this.progressBar.Value) / Convert.ToDouble(this.progressBar.Maximum);
		}
		// A cancel that arrives before the first reversal waits for it, so the window always
		// finishes fading in before it closes.
		if (this.isCancelled && this.hasCycled)
		{
			this.Close();
		}
	}

	// Fields
	private IContainer components;
	private Label lblMessage;
	private Timer timer;
	private ProgressBar progressBar;
	private bool hasCycled;
	protected bool isCancelled;
	protected int percentComplete;
	private int step;
	private bool forward = true;
}
