/*
 * A progress form clipped to a rounded rectangle that, unlike LoadingSplashForm, starts fully
 * opaque; its fields keep cancellation, completion and percentage state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed partial class RoundedProgressForm : Form
{
	[DllImport("Gdi32.dll")]
	private static extern IntPtr CreateRoundRectRgn(int Left, int Top, int Right, int Bottom, int Width, int Height);
	[DllImport("Gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);

	public RoundedProgressForm()
	{
		this.Opacity = 1.0;
		this.InitialiseComponent();
		// Uses Width and Height after InitialiseComponent, so the clipping matches the size set
		// there; 0x1e gives 30-pixel corner ellipses.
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

	// Fields
	private Label _pleaseWait;
	private IContainer components;

	protected bool isCancelled;

	protected bool isCompleted;
	private Timer timer1;
	private ProgressBar progressBar;
	protected int progressPercent;
	private int stepSize;
}
