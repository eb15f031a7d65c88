/*
 * Runs hardware inventory generation for a list of item IDs on a BackgroundWorker while the form
 * shows progress and timing. Load sizes the progress bar to the ID count, starts the clock timer
 * and launches the worker. DoWork builds and runs one ItemUpdater per ID and reports each finished
 * index. ProgressChanged turns that index into a bar position, the next item's name and an
 * estimated completion time, which the timer renders on each tick. Cancel asks the worker to stop
 * between items, and RunWorkerCompleted reports error, cancellation or success before closing the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Collections.Generic;

using AldaTor;
using static Defaults;


public sealed class ResultWindow : System.Windows.Forms.Form {
	private ReportKind reportKind;
	private DateTime startDate;
	private FilterOptions filter;
	
	List<int> itemIds = new List<int>();
	List<string> itemNames = new List<string>();
	/// <summary>
	/// Set to 0 when the worker starts, 2 if it stops on cancellation, and 1 when the loop ends
	/// without cancelling.
	/// </summary>
	int status = 1;
	bool cancelled;
	DateTime startTime;
	/// <summary>
	/// Stays DateTime.MinValue until the first progress report, so the timer shows a zero remaining
	/// time until then.
	/// </summary>
	DateTime estimatedCompletion;
	int runCount = 1;
	int position;
	bool showProgress = true;
	public bool AutoClose;


	private System.Windows.Forms.ProgressBar progressBar;
	private System.Windows.Forms.Label lblFirst;
	private System.Windows.Forms.Label lblTotal;
	private System.Windows.Forms.Label lblCurrent;
	private System.Windows.Forms.Label lblCancelling;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Label lblRunning;
	private System.Timers.Timer applyTimer;
	private System.Windows.Forms.Label lblNow;
	private System.Windows.Forms.Label lblCompletion;
	private System.Windows.Forms.Label lblEtcCaption;
	private System.Windows.Forms.Label lblEtdCaption;
	private System.Windows.Forms.Label lblRemainingTime;
	private System.Windows.Forms.Label lblDurationCaption;
	private System.Windows.Forms.Label lblNowCaption;
	private System.Windows.Forms.Label lblDuration;
	private System.ComponentModel.BackgroundWorker backgroundWorker;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// The lists are kept as passed, not copied, and ShowCurrentItem looks up names by the same
	/// index the worker uses for IDs.
	/// </summary>
	public ResultWindow(string prConnectionString, ReportKind prCreationType, DateTime prStartDate, FilterOptions prFilter, List<int> prItemIds, List<string> prItemNames) {
		this.reportKind	= prCreationType;
		this.startDate	= prStartDate;
		this.filter	= prFilter;
		this.itemIds	= prItemIds;
		this.itemNames	= prItemNames;

		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resloader = new System.ComponentModel.ComponentResourceManager(typeof(ResultWindow));
		this.btnCancel = new System.Windows.Forms.Button();
		this.lblRunning = new System.Windows.Forms.Label();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.lblFirst = new System.Windows.Forms.Label();
		this.lblTotal = new System.Windows.Forms.Label();
		this.lblCurrent = new System.Windows.Forms.Label();
		this.lblCancelling = new System.Windows.Forms.Label();
		this.lblDurationCaption = new System.Windows.Forms.Label();
		this.lblDuration = new System.Windows.Forms.Label();
		this.lblRemainingTime = new System.Windows.Forms.Label();
		this.applyTimer = new System.Timers.Timer();
		this.lblNowCaption = new System.Windows.Forms.Label();
		this.lblNow = new System.Windows.Forms.Label();
		this.lblCompletion = new System.Windows.Forms.Label();
		this.lblEtcCaption = new System.Windows.Forms.Label();
		this.lblEtdCaption = new System.Windows.Forms.Label();
		this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
		((System.ComponentModel.ISupportInitialize)(this.applyTimer)).BeginInit();
		this.SuspendLayout();
		// 
		// btnCancel
		// 
		this.btnCancel.Image = ((System.Drawing.Image)(ImageResources.GetCancelImage()));
		this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnCancel.Location = new System.Drawing.Point(198, 100);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 23);
		this.btnCancel.TabIndex = 0;
		this.btnCancel.Text = "        Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// lblRunning
		// 
		this.lblRunning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblRunning.Location = new System.Drawing.Point(54, 9);
		this.lblRunning.Name = "lblRunning";
		this.lblRunning.Size = new System.Drawing.Size(360, 40);
		this.lblRunning.TabIndex = 1;
		this.lblRunning.Text = "Generating Hardware Inventory";
		this.lblRunning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblRunning.Click += new System.EventHandler(this.lblRunning_Click);
		// 
		// progressBar
		// 
		this.progressBar.Location = new System.Drawing.Point(8, 75);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new System.Drawing.Size(453, 13);
		this.progressBar.TabIndex = 2;
		this.progressBar.VisibleChanged += new System.EventHandler(this.progressBar_VisibleChanged);
		// 
		// label1
		// 
		this.lblFirst.Location = new System.Drawing.Point(8, 56);
		this.lblFirst.Name = "label1";
		this.lblFirst.Size = new System.Drawing.Size(48, 16);
		this.lblFirst.TabIndex = 3;
		this.lblFirst.Text = "000";
		this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label2
		// 
		this.lblTotal.Location = new System.Drawing.Point(413, 56);
		this.lblTotal.Name = "label2";
		this.lblTotal.Size = new System.Drawing.Size(48, 16);
		this.lblTotal.TabIndex = 4;
		this.lblTotal.Text = "Total";
		this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label3
		// 
		this.lblCurrent.Location = new System.Drawing.Point(210, 56);
		this.lblCurrent.Name = "label3";
		this.lblCurrent.Size = new System.Drawing.Size(48, 16);
		this.lblCurrent.TabIndex = 5;
		this.lblCurrent.Text = "000";
		this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblCancelling
		// 
		this.lblCancelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblCancelling.Location = new System.Drawing.Point(178, 104);
		this.lblCancelling.Name = "lblCancelling";
		this.lblCancelling.Size = new System.Drawing.Size(112, 16);
		this.lblCancelling.TabIndex = 6;
		this.lblCancelling.Text = "Cancelling";
		this.lblCancelling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblCancelling.Visible = false;
		// 
		// label4
		// 
		this.lblDurationCaption.Location = new System.Drawing.Point(8, 92);
		this.lblDurationCaption.Name = "label4";
		this.lblDurationCaption.Size = new System.Drawing.Size(56, 16);
		this.lblDurationCaption.TabIndex = 7;
		this.lblDurationCaption.Text = "00:00:00";
		this.lblDurationCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// lblDuration
		// 
		this.lblDuration.Location = new System.Drawing.Point(72, 92);
		this.lblDuration.Name = "lblDuration";
		this.lblDuration.Size = new System.Drawing.Size(72, 16);
		this.lblDuration.TabIndex = 8;
		this.lblDuration.Text = "00:00:00";
		this.lblDuration.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// lblRemainingTime
		// 
		this.lblRemainingTime.Location = new System.Drawing.Point(366, 95);
		this.lblRemainingTime.Name = "lblRemainingTime";
		this.lblRemainingTime.Size = new System.Drawing.Size(64, 16);
		this.lblRemainingTime.TabIndex = 10;
		this.lblRemainingTime.Text = "00:00:00";
		this.lblRemainingTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblRemainingTime.Visible = false;
		// 
		// applyTimer
		// 
		this.applyTimer.SynchronizingObject = this;
		this.applyTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.applyTimer_Elapsed);
		// 
		// label5
		// 
		this.lblNowCaption.Location = new System.Drawing.Point(8, 108);
		this.lblNowCaption.Name = "label5";
		this.lblNowCaption.Size = new System.Drawing.Size(32, 16);
		this.lblNowCaption.TabIndex = 11;
		this.lblNowCaption.Text = "Now";
		this.lblNowCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// lblNow
		// 
		this.lblNow.Location = new System.Drawing.Point(72, 108);
		this.lblNow.Name = "lblNow";
		this.lblNow.Size = new System.Drawing.Size(111, 16);
		this.lblNow.TabIndex = 12;
		this.lblNow.Text = "lblNow";
		this.lblNow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// lblCompletetion
		// 
		this.lblCompletion.Location = new System.Drawing.Point(366, 110);
		this.lblCompletion.Name = "lblCompletetion";
		this.lblCompletion.Size = new System.Drawing.Size(95, 13);
		this.lblCompletion.TabIndex = 14;
		this.lblCompletion.Text = "lblCompletion";
		this.lblCompletion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblCompletion.Visible = false;
		// 
		// label6
		// 
		this.lblEtcCaption.Location = new System.Drawing.Point(328, 108);
		this.lblEtcCaption.Name = "label6";
		this.lblEtcCaption.Size = new System.Drawing.Size(32, 16);
		this.lblEtcCaption.TabIndex = 13;
		this.lblEtcCaption.Text = "ETC:";
		this.lblEtcCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblEtcCaption.Visible = false;
		// 
		// label7
		// 
		this.lblEtdCaption.Location = new System.Drawing.Point(328, 95);
		this.lblEtdCaption.Name = "label7";
		this.lblEtdCaption.Size = new System.Drawing.Size(32, 16);
		this.lblEtdCaption.TabIndex = 15;
		this.lblEtdCaption.Text = "ETD:";
		this.lblEtdCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblEtdCaption.Visible = false;
		// 
		// backgroundWorker
		// 
		this.backgroundWorker.WorkerReportsProgress = true;
		this.backgroundWorker.WorkerSupportsCancellation = true;
		this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
		this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
		this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
		// 
		// FrmMIFGenerating
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(471, 127);
		this.Controls.Add(this.lblEtdCaption);
		this.Controls.Add(this.lblCompletion);
		this.Controls.Add(this.lblEtcCaption);
		this.Controls.Add(this.lblNow);
		this.Controls.Add(this.lblNowCaption);
		this.Controls.Add(this.lblRemainingTime);
		this.Controls.Add(this.lblDuration);
		this.Controls.Add(this.lblDurationCaption);
		this.Controls.Add(this.lblCurrent);
		this.Controls.Add(this.lblTotal);
		this.Controls.Add(this.lblFirst);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.lblRunning);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.lblCancelling);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resloader.GetObject("$this.Icon")));
		this.Name = "FrmMIFGenerating";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Hardware Inventory Generation";
		this.Load += new System.EventHandler(this.ResultWindow_Load);
		((System.ComponentModel.ISupportInitialize)(this.applyTimer)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private void ResultWindow_Load(object sender, EventArgs e) {
		this.progressBar.Visible = this.showProgress && this.runCount > 1;
		this.progressBar.Maximum = this.itemIds.Count;
		// This assignment overrides the one two lines up: the bar shows only for more than one
		// item, and progressBar_VisibleChanged shows or hides the count labels with it.
		this.progressBar.Visible = (this.progressBar.Maximum > 1);

		this.lblTotal.Text = this.progressBar.Maximum.ToString();
		// With position still at its initial 0, the bar starts at 1, counting the first item as
		// under way; an empty list leaves it at 0.
		this.progressBar.Value = Math.Min(this.position + 1, this.progressBar.Maximum);

		this.lblDurationCaption.Text = "00:00:00";
		this.startTime = DateTime.Now;
		this.ShowCurrentItem(0);
		// The timer starts before the worker, so the elapsed time includes the first item.
		this.applyTimer.Enabled = true;
		this.backgroundWorker.RunWorkerAsync();
	}

	private void ShowCurrentItem(int prIndex) {
		//
		// Show the item being processed
		//
		if (prIndex < this.itemNames.Count) {
			switch (this.reportKind) {
			case ReportKind.Asidie : 
				this.lblRunning.Text = "Computer : ";
				break;
			case ReportKind.FullAudit : 
				this.lblRunning.Text = "Site : ";
				break;
			default :
				this.lblRunning.Text = "";
				break;
			}
			this.lblRunning.Text = this.lblRunning.Text + this.itemNames[prIndex];
		}
	}

	private void progressBar_VisibleChanged(object sender, EventArgs e) {
		this.lblFirst.Visible = this.lblTotal.Visible = this.lblCurrent.Visible = this.progressBar.Visible;
	}

	private void btnCancel_Click(object sender, EventArgs e) {
		//
		// Ask through message box 
		//

		DialogResult lrCancel =  MessageBox.Show("Are you sure you want to cancel the rest of the Hardware Inventory generation?\n\nGenerated Hardware Inventory will be good, but operation will not be completed.", "Information Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
		// Cancellation is only requested here. The worker checks it before each item, so the item
		// in progress still finishes.
		if (lrCancel == DialogResult.Yes) {
			this.btnCancel.Visible = false;
			this.lblCancelling.Visible	= true;
			this.cancelled			= true;
			this.backgroundWorker.CancelAsync();
		}
	}

	/// <summary>
	/// Runs on the UI thread because SynchronizingObject is the form. Any exception while
	/// formatting is swallowed, so a failed tick only leaves the labels unchanged.
	/// </summary>
	private void applyTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
		//
		// Update elapsed/remaining time and other runtime info
		//
		try {
			// A TimeSpan string such as 00:01:05.1234567 is cut to its first eight characters,
			// 00:01:05.
			this.lblDuration.Text		= String.Format("{0}", DateTime.Now.Subtract(this.startTime)).Substring(0,8);
			this.lblNow.Text		= System.DateTime.Now.ToLongTimeString();

			if (this.estimatedCompletion > DateTime.Now) {
				this.lblRemainingTime.Text	= String.Format("{0}", this.estimatedCompletion.Subtract(DateTime.Now)).Substring(0,8);
			} else {
				// Once the estimate is in the past, this is a zero span, so the label shows
				// 00:00:00.
				this.lblRemainingTime.Text	= String.Format("{0}", this.estimatedCompletion.Subtract(this.estimatedCompletion)).Substring(0,8);
			}
			this.lblCompletion.Text	= this.estimatedCompletion.ToLongTimeString();
		} catch (Exception) {}
	}

	private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
		//
		// Get a reference to the current backgroundworker
		// This instance is passed as the sender
		//
		this.applyTimer.Enabled = true;

		BackgroundWorker pl_oWorker = (BackgroundWorker)sender;
		status = 0;
		
		//
		// Generate the hardware inventory for each item
		//
		for (int i = 0; i < this.itemIds.Count; i++) {
			//
			// Enable cancellation in the middle of the process
			//
			if (pl_oWorker.CancellationPending) {
				//
				// Indicate that the task was cancelled
				//
				e.Cancel = true;
				status = 2;
				break;
			}

		
			// A fresh ItemUpdater is built for each ID from the shared connection string. Execute
			// runs only when its report template exists; otherwise the item is skipped but is still reported
			// as progress.
			ItemUpdater lcUpdater = new ItemUpdater(WDatabaseOptions.sqlConAldaTor.ConnectionString, reportKind, startDate, Convert.ToInt32(this.itemIds[i]), filter);
			if (lcUpdater.TemplateExists) {
				lcUpdater.Execute();
			}
			
			//
			// Return the value through the Result
			// property
			//
			e.Result = i;

			//
			// Report the progress.
			// Pass the value as the userState parameter and
			// use this in the event.
			//
			pl_oWorker.ReportProgress(i);

		}

		// Only a run that was not cancelled is marked finished.
		if (status == 0) {
			status = 1;
		}
		this.applyTimer.Enabled = false;
	}

	private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		int lmTrackPosn = e.ProgressPercentage;

		// ReportProgress carries the finished index, not a percentage. The bar moves to index + 2,
		// one past the items done, and is capped at Maximum. With 5 items, index 3 sets 5 and
		// index 4 leaves it at 5.
		if (lmTrackPosn <= this.progressBar.Maximum - 2) {
			this.progressBar.Value	= lmTrackPosn + 2;
		}

		this.lblCurrent.Text	= this.progressBar.Value.ToString();

		// Shows the name of the next item, the one the worker is about to start.
		this.ShowCurrentItem(lmTrackPosn + 1);

		//
		// Estimate the completion and remaining time
		//
		System.DateTime lcTimeNow	= DateTime.Now;
		TimeSpan lcElapsed		= lcTimeNow.Subtract(this.startTime);
		// Average ticks per finished item times the items left. For example, 30 s elapsed after
		// index 2 (3 done) of 10 gives 10 s × 7 = 70 s remaining.
		long lmRemainingTicks		= lcElapsed.Ticks / (lmTrackPosn + 1) * (this.itemIds.Count - (lmTrackPosn + 1));
		this.estimatedCompletion	= DateTime.Now.AddTicks(lmRemainingTicks);
		this.lblEtdCaption.Visible = this.lblRemainingTime.Visible = this.lblEtcCaption.Visible = this.lblCompletion.Visible = true;
		this.Show();
	}

	private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
		// DoWork stops the timer only when its loop ends; an error skips that.
		this.applyTimer.Enabled = false;
		//
		// Shows the MIF File generation stopped with error or cancelled or generated successfully
		//
		if (e.Error != null) {
			//
			// Show that the hardware invenory generation stopped with error
			//
			TopMostMessageBox.Show("Hardware Inventory generation was not completed successfully!\n\nError Description : \n" + e.Error.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
		} else if (e.Cancelled) {
			//
			// Show that the hardware inventory generation was cancelled
			//
			TopMostMessageBox.Show("Hardware Inventory generation was cancelled!\n\n", "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		} else {
			//
			// Show that the hardware inventory generation completed successfully
			//
			TopMostMessageBox.Show("Hardware Inventory generation was completed successfully!", "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		// The form closes after the message in every outcome.
		this.Close();
	}

	private void lblRunning_Click(object sender, EventArgs e) {
	
	}


}
