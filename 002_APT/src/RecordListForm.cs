/*
 * Shows a list of workcentres and, when opened for a task, saves the chosen workcentre with
 * capacity, rate and idle values for that task. LoadWorkcentres runs a stored procedure into a
 * hidden source list. FillListView then copies the rows that pass the filter into the visible
 * sortable list, formatting two columns as currency. The two constructors pick the mode:
 * browse-only hides the select and view buttons and disables the numeric fields, while task mode
 * inserts or updates a task line through stored procedures. Delete, add, edit and load all end by
 * calling LoadWorkcentres, and every row carries its workcentre id in subitem 5.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using AldaTor;

public sealed class RecordListForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Built by SetupSortManager after InitializeComponent, with one sorter type per visible
	/// column.
	/// </summary>
	private ListViewSortManager sortManager = null;
	private WListView workcentreListView;
	private TextBox filterTextBox;
	private Label capacityLabel;
	private Button exitButton;
	private Button selectButton;
	private Button viewButton;
	private ColumnHeader itemNumberColumn;
	private ColumnHeader groupColumn;
	private ColumnHeader attribute1Column;
	public ColumnHeader amountColumn;
	private ColumnHeader attribute2Column;
	private NumericUpDown rateUpDown;
	private ContextMenu listContextMenu;
	private MenuItem addMenuItem;
	private MenuItem editMenuItem;
	private MenuItem deleteMenuItem;
	private NumericUpDown capacityUpDown;
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Chooses insert or update in SaveSelection; becomes false after the first insert, so later
	/// saves update that line.
	/// </summary>
	private bool isNew;
	private System.Windows.Forms.Label selectLabel;
	private System.Windows.Forms.Label filterLabel;
	private int taskId;
	private string taskName;
	private int capacity;
	private decimal rate;
	private decimal idle;
	/// <summary>
	/// Id of the row to preselect, compared with subitem 5 of each visible row.
	/// </summary>
	private int workcentreId;
	private bool browseOnly;
	/// <summary>
	/// Hidden list holding every row exactly as read from the database, so filtering refills the
	/// visible list without querying again.
	/// </summary>
	private System.Windows.Forms.ListView sourceListView;
	private System.Windows.Forms.ColumnHeader sourceItemNumberColumn;
	private System.Windows.Forms.ColumnHeader sourceGroupColumn;
	private System.Windows.Forms.ColumnHeader sourceAttribute1Column;
	public System.Windows.Forms.ColumnHeader sourceAmountColumn;
	private System.Windows.Forms.ColumnHeader sourceAttribute2Column;
	private System.Windows.Forms.Label rateLabel;
	private System.Windows.Forms.Label idleLabel;
	private System.Windows.Forms.NumericUpDown idleUpDown;

	/// <summary>
	/// Browse-only mode: there is no task to save, so Load hides the saving buttons.
	/// </summary>
	public RecordListForm(string connectionString)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		// Must follow InitializeComponent, because it passes workcentreListView, which is null
		// until then.
		SetupSortManager();

		browseOnly = true;

		// Setup db connection
		WDatabaseOptions.sqlConAldaTor.ConnectionString = connectionString; 
	}

	/// <summary>
	/// Task mode: the values are only stored here and are applied in Load once the list has been
	/// filled.
	/// </summary>
	public RecordListForm(bool isNewEntry, string connectionString, int taskIdValue, string taskNameValue, int capacityValue, decimal rateValue, decimal idleValue, int workcentreIdValue)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		SetupSortManager();

		browseOnly = false;
		isNew = isNewEntry;

		// Setup db connection
		WDatabaseOptions.sqlConAldaTor.ConnectionString = connectionString;

		taskId = taskIdValue;
		taskName = taskNameValue;
		capacity = capacityValue;
           rate = rateValue;
           idle = idleValue;
		workcentreId = workcentreIdValue;
	}

	private void SetupSortManager()
	{
		// The type array is positional, one entry per column of workcentreListView in order, so
		// adding or moving a column needs a matching change here.
		sortManager = new ListViewSortManager(
			workcentreListView, new Type[]
			{
				typeof (ListViewTextSort), typeof (ListViewDoubleSort),
				typeof (ListViewTextSort), typeof (ListViewTextSort), typeof (ListViewTextSort),
			},
			SystemColors.Window, Color.Beige);	
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm));
		this.exitButton = new System.Windows.Forms.Button();
		this.selectButton = new System.Windows.Forms.Button();
		this.selectLabel = new System.Windows.Forms.Label();
		this.workcentreListView = new AldaTor.WListView();
		this.itemNumberColumn = new System.Windows.Forms.ColumnHeader();
		this.groupColumn = new System.Windows.Forms.ColumnHeader();
		this.attribute1Column = new System.Windows.Forms.ColumnHeader();
		this.amountColumn = new System.Windows.Forms.ColumnHeader();
		this.attribute2Column = new System.Windows.Forms.ColumnHeader();
		this.listContextMenu = new System.Windows.Forms.ContextMenu();
		this.addMenuItem = new System.Windows.Forms.MenuItem();
		this.editMenuItem = new System.Windows.Forms.MenuItem();
		this.deleteMenuItem = new System.Windows.Forms.MenuItem();
		this.filterLabel = new System.Windows.Forms.Label();
		this.filterTextBox = new System.Windows.Forms.TextBox();
		this.capacityLabel = new System.Windows.Forms.Label();
		this.capacityUpDown = new System.Windows.Forms.NumericUpDown();
		this.viewButton = new System.Windows.Forms.Button();
		this.rateUpDown = new System.Windows.Forms.NumericUpDown();
		this.rateLabel = new System.Windows.Forms.Label();
		this.sourceListView = new System.Windows.Forms.ListView();
		this.sourceItemNumberColumn = new System.Windows.Forms.ColumnHeader();
		this.sourceGroupColumn = new System.Windows.Forms.ColumnHeader();
		this.sourceAttribute1Column = new System.Windows.Forms.ColumnHeader();
		this.sourceAmountColumn = new System.Windows.Forms.ColumnHeader();
		this.sourceAttribute2Column = new System.Windows.Forms.ColumnHeader();
		this.idleUpDown = new System.Windows.Forms.NumericUpDown();
		this.idleLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.capacityUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rateUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.idleUpDown)).BeginInit();
		this.SuspendLayout();
		// 
		// exitButton
		// 
		this.exitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.exitButton.Image = ((System.Drawing.Image)(ImageResources.GetExitImage()));
		this.exitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.exitButton.Location = new System.Drawing.Point(629, 392);
		this.exitButton.Name = "exitButton";
		this.exitButton.Size = new System.Drawing.Size(75, 23);
		this.exitButton.TabIndex = 8;
		this.exitButton.Text = "&Exit";
		this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
		// 
		// selectButton
		// 
		this.selectButton.Enabled = false;
		this.selectButton.Location = new System.Drawing.Point(455, 392);
		this.selectButton.Name = "selectButton";
		this.selectButton.Size = new System.Drawing.Size(80, 23);
		this.selectButton.TabIndex = 6;
		this.selectButton.Text = "Select";
		this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
		// 
		// selectLabel
		// 
		this.selectLabel.Location = new System.Drawing.Point(8, 16);
		this.selectLabel.Name = "selectLabel";
		this.selectLabel.Size = new System.Drawing.Size(128, 16);
		this.selectLabel.TabIndex = 87;
		this.selectLabel.Text = "Select Equipment:";
		this.selectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// workcentreListView
		// 
		this.workcentreListView.AllowColumnReorder = true;
		this.workcentreListView.AllowDrop = true;
		this.workcentreListView.AllowRowReorder = true;
		this.workcentreListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			  this.itemNumberColumn,
																			  this.groupColumn,
																			  this.attribute1Column,
																			  this.amountColumn,
																			  this.attribute2Column});
		this.workcentreListView.ContextMenu = this.listContextMenu;
		this.workcentreListView.FullRowSelect = true;
		this.workcentreListView.HideSelection = false;
		this.workcentreListView.Location = new System.Drawing.Point(8, 32);
		this.workcentreListView.MultiSelect = false;
		this.workcentreListView.Name = "workcentreListView";
		this.workcentreListView.Size = new System.Drawing.Size(696, 344);
		this.workcentreListView.TabIndex = 2;
		this.workcentreListView.UseCompatibleStateImageBehavior = false;
		this.workcentreListView.View = System.Windows.Forms.View.Details;
		this.workcentreListView.WRememberColumnOrder = true;
		this.workcentreListView.WRememberColumnWidth = true;
		this.workcentreListView.WRememberSort = true;
		this.workcentreListView.WSortColumn = 0;
		this.workcentreListView.WSorting = System.Windows.Forms.SortOrder.None;
		this.workcentreListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.workcentreListView_ColumnClick);
		this.workcentreListView.SelectedIndexChanged += new System.EventHandler(this.workcentreListView_SelectedIndexChanged);
		this.workcentreListView.DoubleClick += new System.EventHandler(this.workcentreListView_DoubleClick);
		// 
		// itemNumberColumn
		// 
		this.itemNumberColumn.Text = "Item Number";
		this.itemNumberColumn.Width = 96;
		// 
		// groupColumn
		// 
		this.groupColumn.Text = "Group";
		this.groupColumn.Width = 75;
		// 
		// attribute1Column
		// 
		this.attribute1Column.Text = "Attribute 1";
		this.attribute1Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.attribute1Column.Width = 69;
		// 
		// amountColumn
		// 
		this.amountColumn.Text = "Description";
		this.amountColumn.Width = 350;
		// 
		// attribute2Column
		// 
		this.attribute2Column.Text = "Attribute 2";
		this.attribute2Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.attribute2Column.Width = 101;
		// 
		// listContextMenu
		// 
		this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			this.addMenuItem,
																			this.editMenuItem,
																			this.deleteMenuItem});
		// 
		// addMenuItem
		// 
		this.addMenuItem.Index = 0;
		this.addMenuItem.Text = "&Add equipment...";
		this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
		// 
		// editMenuItem
		// 
		this.editMenuItem.Index = 1;
		this.editMenuItem.Text = "Edit equipment...";
		this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
		// 
		// deleteMenuItem
		// 
		this.deleteMenuItem.Index = 2;
		this.deleteMenuItem.Text = "Delete equipment";
		this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
		// 
		// filterLabel
		// 
		this.filterLabel.Location = new System.Drawing.Point(264, 8);
		this.filterLabel.Name = "filterLabel";
		this.filterLabel.Size = new System.Drawing.Size(32, 16);
		this.filterLabel.TabIndex = 90;
		this.filterLabel.Text = "Filter:";
		this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.filterLabel.Click += new System.EventHandler(this.filterLabel_Click);
		// 
		// filterTextBox
		// 
		this.filterTextBox.Location = new System.Drawing.Point(304, 8);
		this.filterTextBox.Name = "filterTextBox";
		this.filterTextBox.Size = new System.Drawing.Size(400, 20);
		this.filterTextBox.TabIndex = 1;
		this.filterTextBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
		// 
		// capacityLabel
		// 
		this.capacityLabel.Location = new System.Drawing.Point(7, 395);
		this.capacityLabel.Name = "capacityLabel";
		this.capacityLabel.Size = new System.Drawing.Size(55, 17);
		this.capacityLabel.TabIndex = 91;
		this.capacityLabel.Text = "Capacity:";
		this.capacityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// capacityUpDown
		// 
		this.capacityUpDown.Location = new System.Drawing.Point(67, 393);
		this.capacityUpDown.Maximum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															0});
		this.capacityUpDown.Minimum = new System.Decimal(new int[] {
															1000,
															0,
															0,
															-2147483648});
		this.capacityUpDown.Name = "capacityUpDown";
		this.capacityUpDown.Size = new System.Drawing.Size(55, 20);
		this.capacityUpDown.TabIndex = 3;
		// 
		// viewButton
		// 
		this.viewButton.Enabled = false;
		this.viewButton.Location = new System.Drawing.Point(542, 392);
		this.viewButton.Name = "viewButton";
		this.viewButton.Size = new System.Drawing.Size(80, 23);
		this.viewButton.TabIndex = 7;
		this.viewButton.Text = "View Facility";
		this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
		// 
		// rateUpDown
		// 
		this.rateUpDown.DecimalPlaces = 2;
		this.rateUpDown.Increment = new System.Decimal(new int[] {
															  5,
															  0,
															  0,
															  131072});
		this.rateUpDown.Location = new System.Drawing.Point(167, 393);
		this.rateUpDown.Maximum = new System.Decimal(new int[] {
															1000000,
															0,
															0,
															0});
		this.rateUpDown.Minimum = new System.Decimal(new int[] {
															10000000,
															0,
															0,
															-2147483648});
		this.rateUpDown.Name = "rateUpDown";
		this.rateUpDown.Size = new System.Drawing.Size(80, 20);
		this.rateUpDown.TabIndex = 4;
		// 
		// rateLabel
		// 
		this.rateLabel.Location = new System.Drawing.Point(127, 395);
		this.rateLabel.Name = "rateLabel";
		this.rateLabel.Size = new System.Drawing.Size(40, 17);
		this.rateLabel.TabIndex = 123;
		this.rateLabel.Text = "Rate:";
		this.rateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// sourceListView
		// 
		this.sourceListView.AllowColumnReorder = true;
		this.sourceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			  this.sourceItemNumberColumn,
																			  this.sourceGroupColumn,
																			  this.sourceAttribute1Column,
																			  this.sourceAmountColumn,
																			  this.sourceAttribute2Column});
		this.sourceListView.ContextMenu = this.listContextMenu;
		this.sourceListView.FullRowSelect = true;
		this.sourceListView.HideSelection = false;
		this.sourceListView.Location = new System.Drawing.Point(48, 88);
		this.sourceListView.MultiSelect = false;
		this.sourceListView.Name = "sourceListView";
		this.sourceListView.Size = new System.Drawing.Size(240, 96);
		this.sourceListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
		this.sourceListView.TabIndex = 125;
		this.sourceListView.TabStop = false;
		this.sourceListView.UseCompatibleStateImageBehavior = false;
		this.sourceListView.View = System.Windows.Forms.View.Details;
		this.sourceListView.Visible = false;
		// 
		// sourceItemNumberColumn
		// 
		this.sourceItemNumberColumn.Text = "Item Number";
		this.sourceItemNumberColumn.Width = 50;
		// 
		// sourceGroupColumn
		// 
		this.sourceGroupColumn.Text = "Group";
		this.sourceGroupColumn.Width = 50;
		// 
		// sourceAttribute1Column
		// 
		this.sourceAttribute1Column.Text = "Attribute 1";
		this.sourceAttribute1Column.Width = 50;
		// 
		// sourceAmountColumn
		// 
		this.sourceAmountColumn.Text = "Description";
		this.sourceAmountColumn.Width = 1000;
		// 
		// sourceAttribute2Column
		// 
		this.sourceAttribute2Column.Text = "Attribute 2";
		// 
		// idleUpDown
		// 
		this.idleUpDown.DecimalPlaces = 2;
		this.idleUpDown.Increment = new System.Decimal(new int[] {
															  5,
															  0,
															  0,
															  131072});
		this.idleUpDown.Location = new System.Drawing.Point(300, 393);
		this.idleUpDown.Maximum = new System.Decimal(new int[] {
															1000000,
															0,
															0,
															0});
		this.idleUpDown.Minimum = new System.Decimal(new int[] {
															10000000,
															0,
															0,
															-2147483648});
		this.idleUpDown.Name = "idleUpDown";
		this.idleUpDown.Size = new System.Drawing.Size(80, 20);
		this.idleUpDown.TabIndex = 5;
		// 
		// idleLabel
		// 
		this.idleLabel.Location = new System.Drawing.Point(260, 395);
		this.idleLabel.Name = "idleLabel";
		this.idleLabel.Size = new System.Drawing.Size(33, 17);
		this.idleLabel.TabIndex = 127;
		this.idleLabel.Text = "Idle:";
		this.idleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// RecordListForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(716, 422);
		this.ContextMenu = this.listContextMenu;
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.idleLabel,
																	  this.idleUpDown,
																	  this.sourceListView,
																	  this.rateUpDown,
																	  this.rateLabel,
																	  this.viewButton,
																	  this.capacityUpDown,
																	  this.capacityLabel,
																	  this.filterLabel,
																	  this.filterTextBox,
																	  this.workcentreListView,
																	  this.selectLabel,
																	  this.exitButton,
																	  this.selectButton});
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "RecordListForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Workcentres";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordListForm_FormClosing);
		this.Load += new System.EventHandler(this.RecordListForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.capacityUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rateUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.idleUpDown)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	private void exitButton_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	private void RecordListForm_Load(object sender, System.EventArgs e)
	{
		workcentreListView.InitialiseUserOptions(Name);

		// Reapplies the sort column and order that InitialiseUserOptions has just restored.
		sortManager.Sort(workcentreListView.WSortColumn, workcentreListView.WSorting);

		if (! browseOnly)
		{
			if (isNew)
			{
				capacityUpDown.Text = StringResolver.ResolveString(1740128141);
			}
			else
			{
				viewButton.Text = StringResolver.ResolveString(1740130957);
				selectButton.Text = StringResolver.ResolveString(1740142928);
			}
		}
		else
		{
			// Browse-only: nothing can be saved, so the buttons are hidden and the numeric fields
			// are locked.
			viewButton.Visible = false;
			selectButton.Visible = false;

			capacityUpDown.Enabled = idleUpDown.Enabled = rateUpDown.Enabled = false;
		}

		// Loads before the stored values are set and the row is selected, because both need the
		// filled list.
		LoadWorkcentres();

		if (! browseOnly && ! isNew)
		{
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum,
			// e.g. a capacity of 1500 against the maximum of 1000. The values are set after
			// LoadWorkcentres, so they replace the rate and idle text that selecting a row puts in
			// these fields.
			capacityUpDown.Value = capacity;
			rateUpDown.Value = rate;
			idleUpDown.Value = idle;

			// Stops at the first row whose id in subitem 5 equals workcentreId.
			for (int index = 0; index < workcentreListView.Items.Count; index++)
			{
				if (Convert.ToInt32(workcentreListView.Items[index].SubItems[5].Text) == workcentreId)
				{
					workcentreListView.Items[index].Selected = true;
					workcentreListView.Items[index].EnsureVisible();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads the raw text in sourceListView, not the formatted visible rows. The match is a
	/// case-insensitive substring test, e.g. "dri" matches "Drill press". Only columns 0 to Count-2
	/// are searched: with five columns that is columns 0 to 3. An all-space filter passes every
	/// row, because the emptiness test uses trimmed text.
	/// </summary>
	private bool MatchesFilter(int itemIndex)
	{
		if (filterTextBox.Text.Trim() != string.Empty)
		{
			for (int column = 0; column <= sourceListView.Columns.Count-2; column++)
			{
				if (sourceListView.Items[itemIndex].SubItems[column].Text.ToLower().IndexOf(filterTextBox.Text.ToLower()) != -1)
				{
					return true;
				}					
			}
		
			return false;
		}

		return true;
	}

	private void FillListView()
	{
		workcentreListView.BeginUpdate();

		Cursor previousCursor = this.Cursor;
		this.Cursor = Cursors.WaitCursor;

		// Clearing the items drops the selection, so both buttons stay off until a row is selected
		// again.
		selectButton.Enabled = viewButton.Enabled = false;
		workcentreListView.Items.Clear();

		for (int row = 0; row < sourceListView.Items.Count; row++)
		{
			if (MatchesFilter(row))
			{
				ListViewItem item = new ListViewItem(sourceListView.Items[row].Text);

				// Copies every subitem, including those beyond the five visible columns, so the id
				// (5), rate (6) and idle (7) stay in the same positions.
				for (int column = 1; column <= sourceListView.Items[row].SubItems.Count-1; column++)
				{
					// Columns 2 and 4 get the currency symbol and two decimals, e.g. "12.5"
					// becomes the symbol followed by "12.50". Text that is not a number makes
					// Convert.ToDecimal throw.
					if (column == 2 || column == 4)
					{
						item.SubItems.Add(ConceptData.GetCurrencySymbol() + String.Format("{0:f2}", Convert.ToDecimal(sourceListView.Items[row].SubItems[column].Text)));
					}
					else
					{
						// Keeps multi-line text on one row: "a\r\nb" becomes "a; b".
						item.SubItems.Add(sourceListView.Items[row].SubItems[column].Text.Replace('\r', ';').Replace('\n', ' '));
					}
				}

				workcentreListView.Items.Add(item);
			}
		}

		// Reselects every row whose id matches; the loop does not stop at the first.
		for (int index = 0; index < workcentreListView.Items.Count; index++)
		{
			if (Convert.ToInt32(workcentreListView.Items[index].SubItems[5].Text) == workcentreId)
			{
				workcentreListView.Focus();
				workcentreListView.Items[index].Selected = true;
				workcentreListView.Items[index].EnsureVisible();
			}
		}

		// The rows were rebuilt, so the alternating colours are applied again.
		WListView.AlternateRowColors(workcentreListView, SystemColors.Window, Color.Beige);

		workcentreListView.EndUpdate();
		this.Cursor = previousCursor;
	}

	/// <summary>
	/// Errors are shown through WError, and the cursor is reset because FillListView may have left
	/// it as a wait cursor. The finally block closes the connection on both paths.
	/// </summary>
	private void LoadWorkcentres()
	{
		try
		{
			SqlCommand command = new SqlCommand("pa_Wc_SelectAllWorkcentres", WDatabaseOptions.sqlConAldaTor);
			command.CommandType = CommandType.StoredProcedure;

			SqlDataReader reader = null;

			WDatabaseOptions.SqlConAldaTorOpen();
			reader = command.ExecuteReader();

			sourceListView.Items.Clear();

			while(reader.Read())
			{
				ListViewItem item = new ListViewItem(reader[0].ToString());

				// Each column after the first becomes a subitem in the procedure's column order,
				// which fixes the positions 5, 6 and 7 read elsewhere.
				for(int field = 1; field <= reader.FieldCount-1; field++)
				{
					item.SubItems.Add(reader[field].ToString());
				}

				sourceListView.Items.Add(item);
			}

			reader.Close();

			UpdateMenuState();

			FillListView();
		}
		catch (Exception ex)
		{
			WError.Show(Environment.StackTrace, ex, 1000);
			this.Cursor = Cursors.Default;
		}
		finally
		{
			WDatabaseOptions.SqlConAldaTorClose();
		}
	}

	private void UpdateMenuState()
	{
		addMenuItem.Enabled = true;
		// Edit and delete are enabled only while the visible list has focus and holds at least one
		// row.
		editMenuItem.Enabled = deleteMenuItem.Enabled = (workcentreListView.Focused && workcentreListView.Items.Count > 0);
	}

	private bool ConfirmDelete()
	{
		DialogResult result = TopMostMessageBox.Show(StringResolver.ResolveString(1740131052), StringResolver.ResolveString(1740131024), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

		if (result == DialogResult.Yes)
		{
			return true;
		}

		return false;
	}

	private void deleteMenuItem_Click(object sender, System.EventArgs e)
	{
		if (ConfirmDelete())
		{
			try
			{
				// Deletes by the id in subitem 5 of the selected row. If no row is selected,
				// indexing SelectedItems throws, and the catch block shows the error.
				int id = Convert.ToInt32(workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[5].Text);

				SqlCommand command = new SqlCommand("pa_Wc_DeleteWorkcentre", WDatabaseOptions.sqlConAldaTor);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@WorkcentreID", SqlDbType.Int).Value = id;

				WDatabaseOptions.SqlConAldaTorOpen();
				command.ExecuteNonQuery();

				// LoadWorkcentres opens and closes the connection itself, and the finally block
				// below closes it again.
				LoadWorkcentres();
			}
			catch(Exception ex)
			{
				WError.Show(Environment.StackTrace, ex, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
		}
	}

	private void addMenuItem_Click(object sender, System.EventArgs e)
	{
		// The index is remembered so the selection can be restored after a cancel, clamped to the
		// last row, e.g. index 9 becomes 4 when five rows remain.
		int selectedIndex = 0;

		if (workcentreListView.SelectedItems.Count > 0)
		{
			selectedIndex = workcentreListView.SelectedItems[0].Index;
		}

		RecordEditForm2 editForm = new RecordEditForm2(WDatabaseOptions.sqlConAldaTor.ConnectionString);

		DialogResult result = editForm.ShowDialog();

		if (result == DialogResult.Cancel)
		{
			if (workcentreListView.Items.Count > 0)
			{
				if (selectedIndex > workcentreListView.Items.Count-1)
				{
					selectedIndex = workcentreListView.Items.Count-1;
				}
				workcentreListView.Items[selectedIndex].Selected = true;
				workcentreListView.Items[selectedIndex].EnsureVisible();
			}
		}
		else
		{
			// After a save, selects the first row whose trimmed first column equals the title
			// returned by the edit form.
			LoadWorkcentres();
				
			for (int index = 0; index < workcentreListView.Items.Count; index++)
			{
				if (workcentreListView.Items[index].SubItems[0].Text.Trim() == editForm.Title)
				{
					workcentreListView.Items[index].Selected = true;
					workcentreListView.Items[index].EnsureVisible();
					return;
				}
			}
		}
	}

	/// <summary>
	/// Opens the edit form with the id text of the selected row. The list is reloaded whatever the
	/// result, and the selection is restored by position, clamped like in addMenuItem_Click.
	/// </summary>
	private void EditSelected()
	{
		if (workcentreListView.SelectedItems.Count == 0)
		{
			return;
		}
		int selectedIndex = workcentreListView.SelectedItems[0].Index;
		RecordEditForm2 editForm = new RecordEditForm2(WDatabaseOptions.sqlConAldaTor.ConnectionString, workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[5].Text);
		DialogResult result = editForm.ShowDialog();

		if (result == DialogResult.Cancel)
		{
			// On cancel, edit and delete stay off until UpdateMenuState runs again.
			DisableEditMenu();
		}

		LoadWorkcentres();

		if (workcentreListView.Items.Count > 0)
		{
			if (selectedIndex > workcentreListView.Items.Count-1)
			{
				selectedIndex = workcentreListView.Items.Count-1;
			}

			workcentreListView.Items[selectedIndex].Selected = true;
			workcentreListView.Items[selectedIndex].EnsureVisible();
		}
	}

	private void DisableEditMenu()
	{
		editMenuItem.Enabled = deleteMenuItem.Enabled = false;
	}

	private void editMenuItem_Click(object sender, System.EventArgs e)
	{
		EditSelected();
	}

       private void workcentreListView_DoubleClick(object sender, System.EventArgs e)
	{
		EditSelected();
	}

	/// <summary>
	/// Inserts a new task line or updates the existing one. The selected row's id and the three
	/// numeric fields are sent as parameters.
	/// </summary>
	private void SaveSelection()
	{
		try
		{
		    if (isNew)
		    {
			    SqlCommand insertCommand = new SqlCommand("pa_TEEC_InsertTaskWorkcentreEquipment", WDatabaseOptions.sqlConAldaTor);
			    insertCommand.CommandType = CommandType.StoredProcedure;

			    insertCommand.Parameters.Add("@TaskID", SqlDbType.Int).Value = taskId;
                   int selectedId = Convert.ToInt32(workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[5].Text);
                   insertCommand.Parameters.Add("@WorkcentreID", SqlDbType.Int).Value = selectedId;
                   insertCommand.Parameters.Add("@Capacity", SqlDbType.Int).Value = capacityUpDown.Value;
                   insertCommand.Parameters.Add("@Rate", SqlDbType.Money).Value = rateUpDown.Value;
                   insertCommand.Parameters.Add("@Idle", SqlDbType.Money).Value = idleUpDown.Value;

        		WDatabaseOptions.SqlConAldaTorOpen();
        		// The new line's id: a second save (view, then select) updates this line.
        		taskId = Convert.ToInt32(insertCommand.ExecuteScalar());
        		isNew = false;
		    }
		    else
		    {
			    SqlCommand updateCommand = new SqlCommand("pa_TEEC_UpdateTaskWorkcentreEquipment", WDatabaseOptions.sqlConAldaTor);
			    updateCommand.CommandType = CommandType.StoredProcedure;

			    updateCommand.Parameters.Add("@TaskWorkcentreEquipmentID", SqlDbType.Int).Value = taskId;
                   int selectedId = Convert.ToInt32(workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[5].Text);
                   updateCommand.Parameters.Add("@WorkcentreID", SqlDbType.Int).Value = selectedId;
                   updateCommand.Parameters.Add("@Capacity", SqlDbType.Int).Value = capacityUpDown.Value;
                   updateCommand.Parameters.Add("@Rate", SqlDbType.Money).Value = rateUpDown.Value;
                   updateCommand.Parameters.Add("@Idle", SqlDbType.Money).Value = idleUpDown.Value;

                WDatabaseOptions.SqlConAldaTorOpen();
                updateCommand.ExecuteNonQuery();
		    }
		}
		catch(Exception ex)
		{
			WError.Show(Environment.StackTrace, ex, 1000);
			this.Cursor = Cursors.Default;
		}
		finally
		{
			WDatabaseOptions.SqlConAldaTorClose();
		}
	}

	private void selectButton_Click(object sender, System.EventArgs e)
	{
		SaveSelection();

		// Setting DialogResult closes the modal form once the save has been attempted.
		DialogResult = DialogResult.OK;
	}

	private void viewButton_Click(object sender, System.EventArgs e)
	{
		SaveSelection();
           // The form stays open after this save; because isNew is now false, a later Select
           // updates the same line.
           TopMostMessageBox.Show(StringResolver.ResolveString(1740131259), StringResolver.ResolveString(1740118887), MessageBoxButtons.OK, MessageBoxIcon.Question);
	}

	private void workcentreListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
	{

	}

	private void filterTextBox_TextChanged(object sender, System.EventArgs e)
	{
		if (filterTextBox.Text.Trim() != string.Empty)
		{
			filterLabel.ForeColor = Defaults.HighlightColor;
		}
		else
		{
			filterLabel.ForeColor = this.ForeColor;
		}

		FillListView();

		// Focus goes back to the filter box, because FillListView gives the list focus when it
		// selects a row.
		this.ActiveControl = filterTextBox;
	}

	private void filterLabel_Click(object sender, System.EventArgs e)
	{
		// Clearing the text raises TextChanged, which resets the label colour and shows all rows
		// again.
		filterTextBox.Text = string.Empty;
	}

	private void RecordListForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		workcentreListView.Dispose();
	}

	private void workcentreListView_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (workcentreListView.SelectedItems.Count > 0)
		{
			// Rate and idle are filled from subitems 6 and 7 of the selected row, replacing
			// whatever the fields held before.
			workcentreListView.EnsureVisible(workcentreListView.SelectedIndices[0]);
			
			rateUpDown.Text = workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[6].Text;
			idleUpDown.Text = workcentreListView.Items[workcentreListView.SelectedItems[0].Index].SubItems[7].Text;

			selectButton.Enabled = viewButton.Enabled = true;
			UpdateMenuState();
		}
	}
}
