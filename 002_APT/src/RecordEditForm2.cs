/*
 * Creates or amends one row through the spcoStoresType stored procedures, using a shared
 * connection whose string the constructor sets. When a code was given, Load fills the fields from
 * the select procedure. OK writes the fields through the update or insert procedure and then sets
 * an OK result. Every edit handler marks unsaved changes on the cancel button, which FormClosing
 * consults before a cancelled close. UpdatePrices keeps the sell price, unit price and position
 * boxes in step, and three flags stop the handlers from recomputing each other's results.
 */
using AldaTor;

public sealed class  RecordEditForm2 : System.Windows.Forms.Form
{
	private WCancelButton mcmdCancel;
	private System.Windows.Forms.Button mcmdOk ;
	private System.Windows.Forms.Label mlblCode;
	private System.Windows.Forms.Label mlblDescription;
	private System.Windows.Forms.Label mlblPosition;
	private System.Windows.Forms.Label mlblReserved1;
	private System.Windows.Forms.TextBox mtxtCode;
	private System.Windows.Forms.TextBox mtxtDescription;
	private System.Windows.Forms.NumericUpDown mnudPosition;
	private System.Windows.Forms.Label mlblUnitPrice;
	private System.Windows.Forms.NumericUpDown mnudUnitPrice;
	private System.Windows.Forms.Label mlblSellPrice;
	private System.ComponentModel.IContainer components ;
	private System.Windows.Forms.NumericUpDown mnudSellPrice;
	private System.Windows.Forms.NumericUpDown mnudReserved1;

	/// <summary>
	/// Null means create mode. A non-null code selects amend mode in Load and OK, and must parse as
	/// an integer for the load query.
	/// </summary>
	private string mstrCode;
	private System.Windows.Forms.NumericUpDown mnudReserved2;
	private System.Windows.Forms.Label mlblReserved2;
	private System.Windows.Forms.ContextMenuStrip cmnuStore;
	private System.Windows.Forms.ToolStripMenuItem cmnuSetPosition;
	public string Title;
	/// <summary>
	/// Each flag is set only while its handler runs UpdatePrices. It tells UpdatePrices which value
	/// the user changed and lets the other handlers skip the change events that UpdatePrices itself
	/// raises.
	/// </summary>
	private bool mblnSellPriceChanging;
	private bool mblnUnitPriceChanging;
	private bool mblnPositionChanging;

	/// <summary>
	/// Sets the string on the shared AldaTor connection, so it applies to every other user of that
	/// connection. This overload leaves mstrCode null, which gives create mode.
	/// </summary>
	public  RecordEditForm2(string store_cnnAldaTor)
	{
		// This call is required by the Windows Form Designer.
		InitializeComponent();
		AldaTor.WDatabaseOptions.sqlConAldaTor.ConnectionString = store_cnnAldaTor;
	}

	public  RecordEditForm2(string store_cnnAldaTor, string store_strCode)
	{
		// This call is required by the Windows Form Designer.
		InitializeComponent();
		AldaTor.WDatabaseOptions.sqlConAldaTor.ConnectionString = store_cnnAldaTor;
		mstrCode = store_strCode;
	}


	protected override void  Dispose(bool disposing)
	{
		// Clean up any resources being used.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Both price boxes and the position box step by 0.25 with two decimals over the range
	/// -10,000,000 to 1,000,000. The reserved boxes and their labels are hidden.
	/// </summary>
	private void  InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm2));
		this.mlblCode = new System.Windows.Forms.Label();
		this.mlblDescription = new System.Windows.Forms.Label();
		this.mtxtCode = new System.Windows.Forms.TextBox();
		this.mtxtDescription = new System.Windows.Forms.TextBox();
		this.mlblPosition = new System.Windows.Forms.Label();
		this.mnudPosition = new System.Windows.Forms.NumericUpDown();
		this.mnudReserved1 = new System.Windows.Forms.NumericUpDown();
		this.mlblReserved1 = new System.Windows.Forms.Label();
		this.mnudUnitPrice = new System.Windows.Forms.NumericUpDown();
		this.mlblUnitPrice = new System.Windows.Forms.Label();
		this.mnudSellPrice = new System.Windows.Forms.NumericUpDown();
		this.mlblSellPrice = new System.Windows.Forms.Label();
		this.mnudReserved2 = new System.Windows.Forms.NumericUpDown();
		this.mlblReserved2 = new System.Windows.Forms.Label();
		this.mcmdCancel = new WCancelButton();
		this.mcmdOk = new System.Windows.Forms.Button();
		this.cmnuStore = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.cmnuSetPosition = new System.Windows.Forms.ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)(this.mnudPosition)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudReserved1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudUnitPrice)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudSellPrice)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudReserved2)).BeginInit();
		this.cmnuStore.SuspendLayout();
		this.SuspendLayout();
		// 
		// mlblCode
		// 
		this.mlblCode.Location = new System.Drawing.Point(8, 8);
		this.mlblCode.Name = "mlblCode";
		this.mlblCode.Size = new System.Drawing.Size(64, 16);
		this.mlblCode.TabIndex = 111;
		this.mlblCode.Text = "Code";
		this.mlblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mlblDescription
		// 
		this.mlblDescription.Location = new System.Drawing.Point(8, 32);
		this.mlblDescription.Name = "mlblDescription";
		this.mlblDescription.Size = new System.Drawing.Size(72, 16);
		this.mlblDescription.TabIndex = 113;
		this.mlblDescription.Text = "Description";
		this.mlblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mtxtCode
		// 
		this.mtxtCode.Location = new System.Drawing.Point(80, 6);
		this.mtxtCode.Name = "mtxtCode";
		this.mtxtCode.Size = new System.Drawing.Size(144, 20);
		this.mtxtCode.TabIndex = 115;
		this.mtxtCode.TextChanged += new System.EventHandler(this.mtxtCode_TextChanged);
		// 
		// mtxtDescription
		// 
		this.mtxtDescription.Location = new System.Drawing.Point(80, 32);
		this.mtxtDescription.Multiline = true;
		this.mtxtDescription.Name = "mtxtDescription";
		this.mtxtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.mtxtDescription.Size = new System.Drawing.Size(688, 40);
		this.mtxtDescription.TabIndex = 116;
		this.mtxtDescription.TextChanged += new System.EventHandler(this.mtxtDescription_TextChanged);
		// 
		// mlblPosition
		// 
		this.mlblPosition.Location = new System.Drawing.Point(346, 81);
		this.mlblPosition.Name = "mlblPosition";
		this.mlblPosition.Size = new System.Drawing.Size(40, 16);
		this.mlblPosition.TabIndex = 117;
		this.mlblPosition.Text = "Position";
		this.mlblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mnudPosition
		// 
		this.mnudPosition.DecimalPlaces = 2;
		this.mnudPosition.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
		this.mnudPosition.Location = new System.Drawing.Point(392, 79);
		this.mnudPosition.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		this.mnudPosition.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
		this.mnudPosition.Name = "mnudPosition";
		this.mnudPosition.Size = new System.Drawing.Size(88, 20);
		this.mnudPosition.TabIndex = 124;
		this.mnudPosition.ValueChanged += new System.EventHandler(this.mnudPosition_ValueChanged);
		// 
		// mnudReserved1
		// 
		this.mnudReserved1.Location = new System.Drawing.Point(469, 6);
		this.mnudReserved1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		this.mnudReserved1.Name = "mnudReserved1";
		this.mnudReserved1.Size = new System.Drawing.Size(88, 20);
		this.mnudReserved1.TabIndex = 126;
		this.mnudReserved1.Visible = false;
		this.mnudReserved1.ValueChanged += new System.EventHandler(this.mnudReserved1_ValueChanged);
		// 
		// mlblReserved1
		// 
		this.mlblReserved1.Location = new System.Drawing.Point(383, 8);
		this.mlblReserved1.Name = "mlblReserved1";
		this.mlblReserved1.Size = new System.Drawing.Size(80, 16);
		this.mlblReserved1.TabIndex = 125;
		this.mlblReserved1.Text = "Reserved 1";
		this.mlblReserved1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.mlblReserved1.Visible = false;
		// 
		// mnudUnitPrice
		// 
		this.mnudUnitPrice.DecimalPlaces = 2;
		this.mnudUnitPrice.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
		this.mnudUnitPrice.Location = new System.Drawing.Point(242, 79);
		this.mnudUnitPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		this.mnudUnitPrice.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
		this.mnudUnitPrice.Name = "mnudUnitPrice";
		this.mnudUnitPrice.Size = new System.Drawing.Size(80, 20);
		this.mnudUnitPrice.TabIndex = 128;
		this.mnudUnitPrice.ValueChanged += new System.EventHandler(this.mnudUnitPrice_ValueChanged);
		// 
		// mlblUnitPrice
		// 
		this.mlblUnitPrice.Location = new System.Drawing.Point(174, 81);
		this.mlblUnitPrice.Name = "mlblUnitPrice";
		this.mlblUnitPrice.Size = new System.Drawing.Size(64, 16);
		this.mlblUnitPrice.TabIndex = 127;
		this.mlblUnitPrice.Text = "Unit Price";
		this.mlblUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mnudSellPrice
		// 
		this.mnudSellPrice.DecimalPlaces = 2;
		this.mnudSellPrice.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
		this.mnudSellPrice.Location = new System.Drawing.Point(80, 79);
		this.mnudSellPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		this.mnudSellPrice.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
		this.mnudSellPrice.Name = "mnudSellPrice";
		this.mnudSellPrice.Size = new System.Drawing.Size(88, 20);
		this.mnudSellPrice.TabIndex = 130;
		this.mnudSellPrice.ValueChanged += new System.EventHandler(this.mnudSellPrice_ValueChanged);
		// 
		// mlblSellPrice
		// 
		this.mlblSellPrice.Location = new System.Drawing.Point(8, 81);
		this.mlblSellPrice.Name = "mlblSellPrice";
		this.mlblSellPrice.Size = new System.Drawing.Size(72, 16);
		this.mlblSellPrice.TabIndex = 129;
		this.mlblSellPrice.Text = "Sell Price";
		this.mlblSellPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mnudReserved2
		// 
		this.mnudReserved2.Location = new System.Drawing.Point(680, 6);
		this.mnudReserved2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		this.mnudReserved2.Name = "mnudReserved2";
		this.mnudReserved2.Size = new System.Drawing.Size(88, 20);
		this.mnudReserved2.TabIndex = 132;
		this.mnudReserved2.Visible = false;
		this.mnudReserved2.ValueChanged += new System.EventHandler(this.mnudReserved2_ValueChanged);
		// 
		// mlblReserved2
		// 
		this.mlblReserved2.Location = new System.Drawing.Point(594, 8);
		this.mlblReserved2.Name = "mlblReserved2";
		this.mlblReserved2.Size = new System.Drawing.Size(80, 16);
		this.mlblReserved2.TabIndex = 131;
		this.mlblReserved2.Text = "Reserved 2";
		this.mlblReserved2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.mlblReserved2.Visible = false;
		// 
		// mcmdCancel
		// 
		this.mcmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.mcmdCancel.Image = (System.Drawing.Image)ImageResources.Stop();
		this.mcmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.mcmdCancel.Location = new System.Drawing.Point(543, 78);
		this.mcmdCancel.Name = "mcmdCancel";
		this.mcmdCancel.Size = new System.Drawing.Size(100, 23);
		this.mcmdCancel.TabIndex = 84;
		this.mcmdCancel.Text = "Cancel";
		this.mcmdCancel.WRequestConfirmation = true;
		this.mcmdCancel.WUnsavedChangesExist = false;
		// 
		// mcmdOk
		// 
		this.mcmdOk.Image = (System.Drawing.Image)ImageResources.Save();
		this.mcmdOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.mcmdOk.Location = new System.Drawing.Point(668, 78);
		this.mcmdOk.Name = "mcmdOk";
		this.mcmdOk.Size = new System.Drawing.Size(100, 23);
		this.mcmdOk.TabIndex = 83;
		this.mcmdOk.Text = "OK";
		this.mcmdOk.Click += new System.EventHandler(this.mcmdOk_Click);
		// 
		// cmnuStore
		// 
		this.cmnuStore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.cmnuSetPosition});
		this.cmnuStore.Name = "cmnuStore";
		this.cmnuStore.Size = new System.Drawing.Size(138, 26);
		// 
		// cmnuSetPosition
		// 
		this.cmnuSetPosition.CheckOnClick = true;
		this.cmnuSetPosition.Name = "cmnuSetPosition";
		this.cmnuSetPosition.Size = new System.Drawing.Size(137, 22);
		this.cmnuSetPosition.Text = "Set Position";
		// 
		// RecordEditForm2
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(780, 109);
		this.Controls.Add(this.mnudReserved2);
		this.Controls.Add(this.mlblReserved2);
		this.Controls.Add(this.mnudSellPrice);
		this.Controls.Add(this.mlblSellPrice);
		this.Controls.Add(this.mnudUnitPrice);
		this.Controls.Add(this.mlblUnitPrice);
		this.Controls.Add(this.mnudReserved1);
		this.Controls.Add(this.mlblReserved1);
		this.Controls.Add(this.mnudPosition);
		this.Controls.Add(this.mlblPosition);
		this.Controls.Add(this.mtxtDescription);
		this.Controls.Add(this.mtxtCode);
		this.Controls.Add(this.mlblDescription);
		this.Controls.Add(this.mlblCode);
		this.Controls.Add(this.mcmdCancel);
		this.Controls.Add(this.mcmdOk);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.Name = "CCourseAndAssessmentTypeEdit";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Item";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_EventProcessing);
		this.Load += new System.EventHandler(this.Form_Load);
		((System.ComponentModel.ISupportInitialize)(this.mnudPosition)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudReserved1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudUnitPrice)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudSellPrice)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mnudReserved2)).EndInit();
		this.cmnuStore.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	/// <summary>
	/// Any failure here is reported through WError.Show and leaves the fields as they stand;
	/// examples are a code that is not an integer, or no row returned so the reader has no current
	/// row. The finally block closes the connection either way.
	/// </summary>
	private void  Form_Load(object sender, System.EventArgs e)
	{
		try
		{
			if (mstrCode != null)
			{
				Text = "Amend Item";
				System.Data.SqlClient.SqlCommand cmdStoresType = new System.Data.SqlClient.SqlCommand("spcoStoresType_SelectRow", AldaTor.WDatabaseOptions.sqlConAldaTor);
				cmdStoresType.CommandType = System.Data.CommandType.StoredProcedure;
				cmdStoresType.Parameters.Add("@Code", System.Data.SqlDbType.Int).Value = System.Convert.ToInt32(mstrCode);
				WDatabaseOptions.SqlConAldaTorOpen();
				System.Data.SqlClient.SqlDataReader drStoresType = cmdStoresType.ExecuteReader();
				drStoresType.Read();
				mtxtCode.Text = drStoresType[drStoresType.GetOrdinal("Code")].ToString();
				mtxtDescription.Text = drStoresType[drStoresType.GetOrdinal("Description")].ToString();
				mnudUnitPrice.Text = drStoresType[drStoresType.GetOrdinal("UnitPrice")].ToString();
				// The SellPrice column goes into the hidden mnudReserved1 box, which is also the
				// box the OK handler sends as @SellPrice.
				mnudReserved1.Value = System.Convert.ToDecimal(drStoresType[drStoresType.GetOrdinal("SellPrice")]);
				mnudPosition.Text = drStoresType[drStoresType.GetOrdinal("Position")].ToString();
			}
			else
			{
				Text = "Create New Item";
			}
		}
		catch(System.Exception ex)
		{
			AldaTor.WError.Show(System.Environment.StackTrace, ex, 1000);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		finally
		{
			AldaTor.WDatabaseOptions.SqlConAldaTorClose();
		}

		// Runs after the try block whether or not loading succeeded.
		mcmdCancel.Initialise(this.Name);
	}

	private void  mcmdOk_Click(object sender, System.EventArgs e)
	{
		//
		//  Update the database
		//

		try
		{
	    // In amend mode @Code carries the code the form was opened with and @DeleteCode the
	    // trimmed code now typed, so the procedure receives both the original and the edited code.
	    if (mstrCode != null)
	    {
		    System.Data.SqlClient.SqlCommand cmdStoresType = new System.Data.SqlClient.SqlCommand("spcoStoresType_UpdateRow", AldaTor.WDatabaseOptions.sqlConAldaTor);
		    cmdStoresType.CommandType = System.Data.CommandType.StoredProcedure;
		    cmdStoresType.Parameters.Add("@Code", System.Data.SqlDbType.VarChar).Value = mstrCode;
			cmdStoresType.Parameters.Add("@DeleteCode", System.Data.SqlDbType.VarChar).Value = mtxtCode.Text.Trim();
		    cmdStoresType.Parameters.Add("@Description", System.Data.SqlDbType.Text).Value = mtxtDescription.Text;
		    cmdStoresType.Parameters.Add("@UnitPrice", System.Data.SqlDbType.Money).Value = mnudUnitPrice.Value;
		    cmdStoresType.Parameters.Add("@SellPrice", System.Data.SqlDbType.Real).Value = mnudReserved1.Value;
	    	cmdStoresType.Parameters.Add("@Position", System.Data.SqlDbType.Money).Value = mnudPosition.Value;
	    WDatabaseOptions.SqlConAldaTorOpen();
		cmdStoresType.ExecuteNonQuery();
	    }
	    else
	    {
		    System.Data.SqlClient.SqlCommand cmdStoresType = new System.Data.SqlClient.SqlCommand("spcoStoresType_InsertRow", AldaTor.WDatabaseOptions.sqlConAldaTor);
		    cmdStoresType.CommandType = System.Data.CommandType.StoredProcedure;
		    cmdStoresType.Parameters.Add("@Code", System.Data.SqlDbType.VarChar).Value = mtxtCode.Text.Trim();
			// Title is public and is set only on this insert path, to the trimmed new code.
			Title = mtxtCode.Text.Trim();
		    cmdStoresType.Parameters.Add("@Description", System.Data.SqlDbType.Text).Value = mtxtDescription.Text;
		    cmdStoresType.Parameters.Add("@UnitPrice", System.Data.SqlDbType.Money).Value = mnudUnitPrice.Value;
		    cmdStoresType.Parameters.Add("@SellPrice", System.Data.SqlDbType.Int).Value = mnudReserved1.Value;
	    	cmdStoresType.Parameters.Add("@Position", System.Data.SqlDbType.Money).Value = mnudPosition.Value;
	    WDatabaseOptions.SqlConAldaTorOpen();
		cmdStoresType.ExecuteNonQuery();
	    }
	    // Reached only when the procedure ran without throwing. On a modal form this closes it,
	    // and the OK result means FormClosing skips its cancel check. After an error the form
	    // stays open.
	    DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	catch(System.Exception ex)
	{
		AldaTor.WError.Show(System.Environment.StackTrace, ex, 1000);
		this.Cursor = System.Windows.Forms.Cursors.Default;
	}
	finally
	{
	    AldaTor.WDatabaseOptions.SqlConAldaTorClose();
	}
	}

	private void  mnudSellPrice_ValueChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;

		// Skips the recompute when the change came from UpdatePrices writing the sell price in its
		// unit-price or position branch.
		if ( ! mblnUnitPriceChanging && ! mblnPositionChanging)
		{
			mblnSellPriceChanging = true;
			UpdatePrices();
			mblnSellPriceChanging = false;
		}
	}

	private void  mnudUnitPrice_ValueChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;

		if ( ! mblnSellPriceChanging && ! mblnPositionChanging)
		{
			mblnUnitPriceChanging = true;
			UpdatePrices();
			mblnUnitPriceChanging = false;
		}
	}

	private void  mnudPosition_ValueChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;

		// No guard here, because UpdatePrices never writes the position box.
		mblnPositionChanging = true;
		UpdatePrices();
		mblnPositionChanging = false;
	}

	/// <summary>
	/// Position acts as the base and unit price as a percentage on it. Example: position 10 and
	/// unit price 25 give sell price 10 + 10*25/100 = 12.5. Changing the sell price to 15 then
	/// gives unit price (15-10)*100/10 = 50. A zero position skips the reverse step to avoid
	/// dividing by zero. A result outside a box's Minimum to Maximum range makes the NumericUpDown
	/// Value setter throw.
	/// </summary>
	private void  UpdatePrices()
	{
		if (mblnSellPriceChanging)
		{
			if (mnudPosition.Value != 0)
			{
				mnudUnitPrice.Value = ((mnudSellPrice.Value - mnudPosition.Value) * 100) / mnudPosition.Value;
			}
		}
		else if (mblnUnitPriceChanging)
		{
			mnudSellPrice.Value = mnudPosition.Value + ((mnudPosition.Value * mnudUnitPrice.Value) / 100);
		}
		else if (mblnPositionChanging)
		{
			mnudSellPrice.Value = mnudPosition.Value + ((mnudPosition.Value * mnudUnitPrice.Value) / 100);
		}
	}

	private void  mtxtCode_TextChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;
	}

	private void  mnudReserved1_ValueChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;
	}

	private void  mnudReserved2_ValueChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;
	}

	private void  mtxtDescription_TextChanged(object sender, System.EventArgs e)
	{
		mcmdCancel.WUnsavedChangesExist = true;
	}

	private void FormClosing_EventProcessing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		//
		// Ask user if they really want to close the form
		//

		mcmdCancel.SaveOptions();

		// SaveOptions runs on every close attempt before this check. The close is stopped only
		// when DialogResult is Cancel and CancelOk refuses, so a close after a successful OK is
		// never stopped.
		if (DialogResult == System.Windows.Forms.DialogResult.Cancel && ! mcmdCancel.CancelOk())
		{
			e.Cancel = true;
		}
	}

}
