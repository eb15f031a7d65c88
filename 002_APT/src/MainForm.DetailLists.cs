/*
 * Fills the main form's detail, secondary, entry and adjustment lists and its summary labels by
 * running stored procedures over the shared WDatabaseOptions.sqlConAldaTor connection. It also
 * handles the edit, add and delete commands for those lists. Each loader clears its list and reads
 * a numeric key from a fixed sub-item of the row selected in MainList or ItemList. It then opens
 * the connection, turns each reader row into a ListViewItem whose text is a short date, and closes
 * the connection in a finally block. RefreshSummary keeps totals, budgets and limits in form
 * fields, which it uses to color labels and which EditRecord and AddLicensedItem pass on as
 * GrandTotal. After each reload or change, the menu methods recompute Enabled flags from list
 * focus and selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AldaTor;

public sealed partial class MainForm : WForm
{
	/// <summary>
	/// Clears DetailList and refills it only when a MainList row is selected, using the record key
	/// from that row's sub-item 6. The menu, summary and help refresh at the end run in both cases,
	/// so they also see an empty list.
	/// </summary>
	private void ReloadDetailItems()
	{
		this.Cursor = Cursors.WaitCursor;

		// Clearing first means that with no selection, or after a failed query, the list stays
		// empty instead of showing the previous record's rows.
		DetailList.Items.Clear();
		if (MainList.SelectedItems.Count > 0)
		{
			int IN_SelectedIndex = MainList.SelectedItems[0].Index;
			// Sub-item 6 holds the record key as text. This conversion sits before the try block,
			// so a non-numeric value throws here rather than reaching WError.Show.
			int IN_RecordId = Convert.ToInt32(MainList.Items[IN_SelectedIndex].SubItems[6].Text);
			try
			{
				SqlCommand detailCommand = new SqlCommand(StringResolver.ResolveString(1740139807), WDatabaseOptions.sqlConAldaTor);
				detailCommand.CommandType = CommandType.StoredProcedure;
				detailCommand.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = IN_RecordId;
				// The connection is opened only after the command is built, and the finally block
				// closes it whether reading succeeds or throws.
				WDatabaseOptions.SqlConAldaTorOpen();
				SqlDataReader detailReader = detailCommand.ExecuteReader();
				while (detailReader.Read())
				{
					// Reader column 0 is parsed back into a DateTime and shown as a short date in
					// the current culture, so a stored date-time loses its time part in the list.
					ListViewItem LI = new ListViewItem(DateTime.Parse(detailReader[0].ToString()).ToShortDateString());
					// Reader column i becomes sub-item i, because the item's own text is sub-item
					// 0. DeleteDetailItem and EditDetail rely on this mapping when they read the
					// detail key from SubItems[5], which is reader column 5.
					for (int i = 1; i <= detailReader.FieldCount-1; i++)
					{
						// Column 2 is the only column here that gets the currency symbol prefix
						// followed by the resolved format string.
						if (i == 2)
						{
							LI.SubItems.Add(ConceptData.GetCurrencySymbol() + String.Format(StringResolver.ResolveString(1740139661), detailReader[i]));
						}
						else
						{
							// Carriage returns become ';' and line feeds become spaces, so
							// multi-line text fits in one cell. For example, "a\r\nb" turns into
							// "a; b".
							LI.SubItems.Add(detailReader[i].ToString().Replace('\r',';').Replace('\n',' '));
						}
					}
					DetailList.Items.Add(LI);
				}
				detailReader.Close();
				// Row shading runs only on the success path, after every row has been added.
				WListView.AlternateRowColors(DetailList,SystemColors.Window, Color.Beige);
			}
			catch (Exception ErrorException)
			{
				// Errors are shown through WError with the current stack trace, the exception and
				// 1000. The cursor is reset here because the reset after the finally block is also
				// reached after a catch.
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
			this.Cursor = Cursors.Default;
		}
		EnableDetailMenus();
		RefreshSummary();
		UpdateHelpVisibility();
	}

	/// <summary>
	/// Follows the same pattern as ReloadDetailItems with a different procedure. It applies the
	/// currency prefix to column 1 instead of column 2, and it shades rows even when nothing is
	/// selected.
	/// </summary>
	private void ReloadSecondaryItems()
	{
		this.Cursor = Cursors.WaitCursor;

		SecondaryList.Items.Clear();
		if (MainList.SelectedItems.Count > 0)
		{
			int IN_SelectedIndex = MainList.SelectedItems[0].Index;
			int IN_RecordId = Convert.ToInt32(MainList.Items[IN_SelectedIndex].SubItems[6].Text);
			try
			{
				SqlCommand secondaryCommand = new SqlCommand(StringResolver.ResolveString(1740139878), WDatabaseOptions.sqlConAldaTor);
				secondaryCommand.CommandType = CommandType.StoredProcedure;
				secondaryCommand.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = IN_RecordId;
				SqlDataReader secondaryReader;
				WDatabaseOptions.SqlConAldaTorOpen();
				secondaryReader = secondaryCommand.ExecuteReader();
				while (secondaryReader.Read())
				{
					ListViewItem LI = new ListViewItem(DateTime.Parse(secondaryReader[0].ToString()).ToShortDateString());
					for (int i = 1; i <= secondaryReader.FieldCount-1; i++)
					{
						// Column 1 is the amount column in this list, so it alone gets the
						// currency symbol and the resolved number format.
						if (i == 1)
						{
							LI.SubItems.Add(ConceptData.GetCurrencySymbol() + String.Format(StringResolver.ResolveString(1740139661), secondaryReader[i]));
						}
						else
						{
							LI.SubItems.Add(secondaryReader[i].ToString().Replace('\r',';').Replace('\n',' '));
						}
					}
					SecondaryList.Items.Add(LI);
				}
				secondaryReader.Close();
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
			this.Cursor = Cursors.Default;
		}
		// This call sits outside the selection check, so it also runs on the cleared, empty list.
		WListView.AlternateRowColors(SecondaryList,SystemColors.Window, Color.Beige);
		EnableSecondaryMenus();
		RefreshSummary();
		UpdateHelpVisibility();
	}

	/// <summary>
	/// Loads EntryList for the row selected in ItemList, keyed by that row's sub-item 3, and also
	/// reads a lock flag into IsLocked. When ShowAllRadio is checked, the method only clears the
	/// list and resets the cursor, and it skips the menu and summary refresh.
	/// </summary>
	private void ReloadEntryItems()
	{
		this.Cursor = Cursors.WaitCursor;

		EntryList.Items.Clear();
		// With ShowAllRadio checked, this list is left empty.
		if (!ShowAllRadio.Checked)
		{
			if (ItemList.SelectedItems.Count > 0)
			{
				int IN_SelectedIndex = ItemList.SelectedItems[0].Index;
				int IN_ItemId = Convert.ToInt32(ItemList.Items[IN_SelectedIndex].SubItems[3].Text);
				try
				{
					SqlCommand entryCommand = new SqlCommand(StringResolver.ResolveString(1740139854), WDatabaseOptions.sqlConAldaTor);
					entryCommand.CommandType = CommandType.StoredProcedure;
					entryCommand.Parameters.Add(StringResolver.ResolveString(1740128122), SqlDbType.Int).Value = IN_ItemId;
					// The return-value and output parameters must be declared with their direction
					// before ExecuteReader runs, or ADO.NET has nowhere to put their values.
					entryCommand.Parameters.Add(StringResolver.ResolveString(1740126819), SqlDbType.Int);
					entryCommand.Parameters[StringResolver.ResolveString(1740126819)].Direction = ParameterDirection.ReturnValue;
					entryCommand.Parameters.Add(StringResolver.ResolveString(1740139863), SqlDbType.Int);
					entryCommand.Parameters[StringResolver.ResolveString(1740139863)].Direction = ParameterDirection.Output;
					WDatabaseOptions.SqlConAldaTorOpen();
					SqlDataReader entryReader = entryCommand.ExecuteReader();
					while (entryReader.Read())
					{
						ListViewItem LI = new ListViewItem(DateTime.Parse(entryReader[0].ToString()).ToShortDateString());
						for (int i = 1; i <= entryReader.FieldCount-1; i++)
						{
							if (i == 1)
							{
								// Column 1 uses the same resolved number format as the other
								// lists, but without the currency symbol.
								LI.SubItems.Add(String.Format(StringResolver.ResolveString(1740139661), entryReader[i]));
							}
							else
							{
								LI.SubItems.Add(entryReader[i].ToString().Replace('\r',';').Replace('\n',' '));
							}
						}
						EntryList.Items.Add(LI);
					}
					entryReader.Close();
					// The return value is there only once the reader is closed.
					int IN_ReturnValue = Convert.ToInt32(entryCommand.Parameters[StringResolver.ResolveString(1740126819)].Value);
					// A return value of 0 means the rows are kept and IsLocked is set from the
					// output parameter. Convert.ToBoolean maps 0 to false and any other integer to
					// true.
					if (IN_ReturnValue == 0)
					{
						this.IsLocked = Convert.ToBoolean(entryCommand.Parameters[StringResolver.ResolveString(1740139863)].Value);
					}
					else
					{
						// A nonzero return value discards the rows already added, and IsLocked
						// keeps whatever value it had before.
						EntryList.Items.Clear();
					}
					WListView.AlternateRowColors(EntryList,SystemColors.Window, Color.Beige);
				}
				catch (Exception ErrorException)
				{
					WError.Show(Environment.StackTrace, ErrorException, 1000);
					this.Cursor = Cursors.Default;
				}
				finally
				{
					WDatabaseOptions.SqlConAldaTorClose();
				}
			}
			// These refreshes run even when ItemList has no selection, but only while ShowAllRadio
			// is unchecked.
			EnableEntryMenus();
			RefreshSummary();
			UpdateHelpVisibility();
		}
		// This is the only cursor reset outside the catch block, and it is reached on every path.
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Loads AdjustmentList for the ItemList selection, keyed by sub-item 3. It passes a date range
	/// whose lower bound comes from a resolved string and whose upper bound is DateTime.MaxValue,
	/// plus a bit set to 1. Unlike the other loaders, it refreshes only help visibility afterwards.
	/// </summary>
	private void ReloadAdjustmentItems()
	{
		this.Cursor = Cursors.WaitCursor;

		AdjustmentList.Items.Clear();
		if (!ShowAllRadio.Checked && ItemList.SelectedItems.Count > 0)
		{
			int IN_SelectedIndex = ItemList.SelectedItems[0].Index;
			int IN_ItemId = Convert.ToInt32(ItemList.Items[IN_SelectedIndex].SubItems[3].Text);
			try
			{
				SqlCommand adjustmentCommand = new SqlCommand(StringResolver.ResolveString(1740139192), WDatabaseOptions.sqlConAldaTor);
				adjustmentCommand.CommandType = CommandType.StoredProcedure;
				adjustmentCommand.Parameters.Add(StringResolver.ResolveString(1740128122), SqlDbType.Int).Value = IN_ItemId;
				// Convert.ToDateTime parses the resolved string using the current culture, so the
				// lower bound depends on that string's format.
				adjustmentCommand.Parameters.Add(StringResolver.ResolveString(1740139142), SqlDbType.DateTime).Value = Convert.ToDateTime(StringResolver.ResolveString(1740139966));
				adjustmentCommand.Parameters.Add(StringResolver.ResolveString(1740123191), SqlDbType.DateTime).Value = DateTime.MaxValue;
				adjustmentCommand.Parameters.Add(StringResolver.ResolveString(1740139153), SqlDbType.Bit).Value = 1;
				adjustmentCommand.Parameters.Add(StringResolver.ResolveString(1740126819), SqlDbType.Int);
				adjustmentCommand.Parameters[StringResolver.ResolveString(1740126819)].Direction = ParameterDirection.ReturnValue;
				WDatabaseOptions.SqlConAldaTorOpen();
				SqlDataReader adjustmentReader = adjustmentCommand.ExecuteReader();
				// The HasRows check skips the loop when the result is empty. Read would return
				// false immediately in that case anyway.
				if (adjustmentReader.HasRows)
				{
					while (adjustmentReader.Read())
					{
						ListViewItem LI = new ListViewItem(DateTime.Parse(adjustmentReader[0].ToString()).ToShortDateString());
						for (int i = 1; i <= adjustmentReader.FieldCount-1; i++)
						{
							// Each column has its own formatting, and blank cells stand in for
							// zero or out-of-range values.
							switch (i)
							{
								case 1:
								{
									// Column 1 is read as an integer. Zero shows an empty cell;
									// any other value uses a separate resolved format string.
									int IN_Value = Convert.ToInt32(adjustmentReader[i]);
									LI.SubItems.Add(IN_Value == 0 ? string.Empty : String.Format(StringResolver.ResolveString(1740139261), adjustmentReader[i]));
									break;
								}
								case 2:
								{
									// Column 2 is a date. Dates before a cutoff parsed from a
									// resolved string show as blank, and later dates show as short
									// dates.
									DateTime date = Convert.ToDateTime(adjustmentReader[i]);
									LI.SubItems.Add(date < Convert.ToDateTime(StringResolver.ResolveString(1740139213)) ? string.Empty : date.ToShortDateString());
									break;
								}
								// Columns 3 and 4 share this branch: 0m shows blank, and other
								// amounts use the common number format. Column 5 below formats
								// even zero, so 0m still produces a formatted number there.
								case 3:
								case 4:
								{
									decimal DE_Value = Convert.ToDecimal(adjustmentReader[i]);
									LI.SubItems.Add(DE_Value == 0m ? string.Empty : String.Format(StringResolver.ResolveString(1740139661), DE_Value));
									break;
								}
								case 5:
									LI.SubItems.Add(String.Format(StringResolver.ResolveString(1740139661), Convert.ToDecimal(adjustmentReader[i])));
									break;
								// Columns from 6 onward are shown with a plain ToString, without
								// the line-break replacement the other lists apply.
								default:
									LI.SubItems.Add(adjustmentReader[i].ToString());
									break;
							}
						}
						AdjustmentList.Items.Add(LI);
					}
				}
				adjustmentReader.Close();
				// The return value is there only once the reader is closed.
				int IN_ReturnValue = Convert.ToInt32(adjustmentCommand.Parameters[StringResolver.ResolveString(1740126819)].Value);
				// As in ReloadEntryItems, a nonzero return value clears the rows that were read.
				if (IN_ReturnValue != 0)
				{
					AdjustmentList.Items.Clear();
				}
				WListView.AlternateRowColors(AdjustmentList,SystemColors.Window, Color.Beige);
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
		}
		UpdateHelpVisibility();
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Resets the eight summary labels to a resolved placeholder and zeroes the eight decimal
	/// fields that RefreshSummary compares. With every field at zero, the coloring in
	/// RefreshSummary gives each label the normal color, because 0 &lt;= 0.
	/// </summary>
	private void ClearSummaryLabels()
	{
		this.ProjectedLaborLabel.Text = this.ProjectedCostLabel.Text = this.BudgetTotalLabel.Text = this.BudgetLabel.Text = StringResolver.ResolveString(1740139228);
		// The four cost labels get the currency symbol in front of the placeholder, matching how
		// RefreshSummary fills them.
		this.LaborCostTotalLabel.Text = this.LaborCostLabel.Text = this.MaterialCostTotalLabel.Text = this.MaterialCostLabel.Text = ConceptData.GetCurrencySymbol() + StringResolver.ResolveString(1740139228);
		this.LaborTotal = this.LaborLimit = this.GrandTotal = this.GrandLimit = this.ProjectedLabor = this.LaborBudget = this.ProjectedMaterial = this.MaterialBudget = 0m;
		// The start date label shows a resolved placeholder while no date is known, and the
		// completed date label is left blank.
		this.StartDateLabel.Text = StringResolver.ResolveString(1740113316);
		this.CompletedDateLabel.Text = string.Empty;
	}

	/// <summary>
	/// Rebuilds the summary for the MainList selection. Dates come from the row's sub-items 9 and
	/// 10, and amounts come from the output parameters of one stored procedure. It then sets each
	/// amount label's color by comparing the amount with its limit. Without a selection, only the
	/// cleared values are colored.
	/// </summary>
	private void RefreshSummary()
	{
		this.Cursor = Cursors.WaitCursor;

		ClearSummaryLabels();
		if (MainList.SelectedItems.Count > 0)
		{
			int IN_SelectedIndex = MainList.SelectedItems[0].Index;
			int IN_RecordId = Convert.ToInt32(MainList.Items[IN_SelectedIndex].SubItems[6].Text);
			try
			{
				int IN_Index = MainList.SelectedItems[0].Index;
				// An empty sub-item 9 keeps the placeholder. Otherwise the text is parsed and
				// shown again as a short date.
				this.StartDateLabel.Text = MainList.Items[IN_Index].SubItems[9].Text == string.Empty ? StringResolver.ResolveString(1740113316) : DateTime.Parse(MainList.Items[IN_Index].SubItems[9].Text).ToShortDateString();
				if (MainList.Items[IN_Index].SubItems[10].Text == string.Empty)
				{
					this.CompletedDateLabel.Text = string.Empty;
				}
				else
				{
					DateTime date = DateTime.Parse(MainList.Items[IN_Index].SubItems[10].Text);
					this.CompletedDateLabel.Text = date.ToShortDateString();
					// A completion date after today keeps the form's color. Today or any earlier
					// date uses Defaults.HighlightColor, so a date equal to DateTime.Today is
					// highlighted.
					this.CompletedDateLabel.ForeColor = date > DateTime.Today ? this.ForeColor : Defaults.HighlightColor;
				}

				SqlCommand summaryCommand = new SqlCommand(StringResolver.ResolveString(1740139050), WDatabaseOptions.sqlConAldaTor);
				summaryCommand.CommandType = CommandType.StoredProcedure;

				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = IN_RecordId;
				// Each output parameter is declared with its SQL type and Output direction before
				// execution, so its value can be read after ExecuteNonQuery.
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740126819), SqlDbType.Int);
				summaryCommand.Parameters[StringResolver.ResolveString(1740126819)].Direction = ParameterDirection.ReturnValue;

				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139063), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139063)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139018), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139018)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139028), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139028)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139104), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139104)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139122), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139122)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139072), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139072)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139437), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139437)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139427), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139427)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740123383), SqlDbType.DateTime);
				summaryCommand.Parameters[StringResolver.ResolveString(1740123383)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139441), SqlDbType.DateTime);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139441)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740139395), SqlDbType.Int);
				summaryCommand.Parameters[StringResolver.ResolveString(1740139395)].Direction = ParameterDirection.Output;
				summaryCommand.Parameters.Add(StringResolver.ResolveString(1740118109), SqlDbType.Real);
				summaryCommand.Parameters[StringResolver.ResolveString(1740118109)].Direction = ParameterDirection.Output;

				// The procedure runs only if SqlConAldaTorOpen returns true. Because no reader is
				// involved, the return value and outputs can be read as soon as ExecuteNonQuery
				// returns.
				if (WDatabaseOptions.SqlConAldaTorOpen())
				{
					summaryCommand.ExecuteNonQuery();
					int IN_ReturnValue = Convert.ToInt32(summaryCommand.Parameters[StringResolver.ResolveString(1740126819)].Value);
					// Only a return value of 0 fills the fields. Any other value leaves them at
					// the zeros set by ClearSummaryLabels.
					if (IN_ReturnValue == 0)
					{
						// The Real outputs come back as floating-point values and are converted to
						// decimal before being stored and formatted.
						this.ProjectedLabor = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139063)].Value);
						ProjectedLaborLabel.Text = String.Format(StringResolver.ResolveString(1740139410),this.ProjectedLabor);
						this.ProjectedMaterial = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139018)].Value);
						ProjectedCostLabel.Text = String.Format(StringResolver.ResolveString(1740139410),this.ProjectedMaterial);
						this.LaborTotal = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139104)].Value);
						LaborCostTotalLabel.Text = ConceptData.GetCurrencySymbol()+String.Format(StringResolver.ResolveString(1740139410),this.LaborTotal);
						// GrandTotal is the material output plus LaborTotal. For example, 200 plus
						// 150 gives 350, which is shown with the currency symbol in
						// MaterialCostTotalLabel.
						this.GrandTotal = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139028)].Value) + this.LaborTotal;
						MaterialCostTotalLabel.Text = ConceptData.GetCurrencySymbol()+String.Format(StringResolver.ResolveString(1740139410),this.GrandTotal);
						this.LaborBudget = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139122)].Value);
						BudgetTotalLabel.Text = String.Format(StringResolver.ResolveString(1740139410),this.LaborBudget);
						this.MaterialBudget = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139072)].Value);
						BudgetLabel.Text = String.Format(StringResolver.ResolveString(1740139410),this.MaterialBudget);
						this.LaborLimit = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139437)].Value);
						LaborCostLabel.Text = ConceptData.GetCurrencySymbol()+String.Format(StringResolver.ResolveString(1740139410),this.LaborLimit);
						this.GrandLimit = Convert.ToDecimal(summaryCommand.Parameters[StringResolver.ResolveString(1740139427)].Value);
						MaterialCostLabel.Text = ConceptData.GetCurrencySymbol()+String.Format(StringResolver.ResolveString(1740139410),this.GrandLimit);
					}
				}
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
		}
		// A label is highlighted only when its amount exceeds a nonzero limit, so a zero limit
		// counts as no limit. For example, a projected 120 against a budget of 100 is highlighted,
		// but against a budget of 0 it is not.
		ProjectedLaborLabel.ForeColor = this.ProjectedLabor <= this.LaborBudget || this.LaborBudget == 0m ? this.ForeColor : Defaults.HighlightColor;
		ProjectedCostLabel.ForeColor = this.ProjectedMaterial <= this.MaterialBudget || this.MaterialBudget == 0m ? this.ForeColor : Defaults.HighlightColor;
		LaborCostTotalLabel.ForeColor = this.LaborTotal <= this.LaborLimit || this.LaborLimit == 0m ? this.ForeColor : Defaults.HighlightColor;
		MaterialCostTotalLabel.ForeColor = this.GrandTotal <= this.GrandLimit || this.GrandLimit == 0m ? this.ForeColor : Defaults.HighlightColor;

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Opens RecordEditForm for an existing record (first argument false), passing the current
	/// GrandTotal. After the dialog closes, it reloads the entry, adjustment and record lists and
	/// the status. MainList must have a selection, because the selected row is written to when the
	/// saved status equals Defaults.SixCode.
	/// </summary>
	private void EditRecord(string RecordId)
	{
		RecordEditForm editForm = new RecordEditForm(false,WDatabaseOptions.sqlConAldaTor.ConnectionString,RecordId,string.Empty,this.GrandTotal);
		editForm.ShowDialog();
		if (editForm.SavedStatusId == Defaults.SixCode)
		{
			// This copies the saved status into sub-item 1 of the selected row straight away,
			// before the reloads that follow.
			MainList.SelectedItems[0].SubItems[1].Text = Defaults.SixCode.ToString();
		}
		ReloadEntryItems();
		ReloadAdjustmentItems();
		ReloadRecords();
		RefreshStatus();
	}

	/// <summary>
	/// Both of these handlers pass the hidden key in sub-item 6. SelectedItems[0] throws if nothing
	/// is selected, so they depend on the menus being enabled only when there is a selection.
	/// </summary>
	private void EditSelectedRecord(object sender, EventArgs e)
	{
		this.EditRecord(MainList.SelectedItems[0].SubItems[6].Text);
	}

	private void OpenSelectedRecord(object sender, EventArgs e)
	{
		this.EditRecord(MainList.SelectedItems[0].SubItems[6].Text);
	}

	/// <summary>
	/// Opens RecordEditForm in add mode (true), keyed by ItemList sub-item 3. A credit is used only
	/// when the dialog returns OK, so cancelling costs nothing. Without credits or grace days, the
	/// user is asked whether to open WLicensing, and the credit counter is refreshed after that
	/// dialog closes.
	/// </summary>
	private void AddLicensedItem(object sender, EventArgs e)
	{
		if (ItemList.SelectedItems.Count > 0)
		{
			// Adding is allowed if the first product's license still has credits, or if grace days
			// remain.
			if (WProduct.ProductIDs[0].License.CreditsLeft > 0 || this.LicenseManager.GraceDaysLeft > 0)
			{
				int IN_SelectedIndex = ItemList.SelectedItems[0].Index;
				RecordEditForm AddInformationAWindow = new RecordEditForm(true,WDatabaseOptions.sqlConAldaTor.ConnectionString,ItemList.Items[IN_SelectedIndex].SubItems[3].Text,string.Empty,this.GrandTotal);
				DialogResult AnswerResult = AddInformationAWindow.ShowDialog();
				if (AnswerResult == DialogResult.OK)
				{
					ReloadRecords();
					RefreshStatus();
					this.LicenseManager.DecreaseNoOfCreditsLeft();
					UpdateCreditCounter();
				}
			}
			else
			{
				DialogResult AnswerResult = TopMostMessageBox.Show(StringResolver.ResolveString(1740139491), StringResolver.ResolveString(1740139324), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
				if (AnswerResult == DialogResult.Yes)
				{
					WLicensing Lic = new WLicensing();
					Lic.ShowDialog();
					UpdateCreditCounter();
				}
			}
		}
	}

	/// <summary>
	/// Both confirm helpers return true only when the user picks Yes in a top-most Yes/No box.
	/// </summary>
	private bool ConfirmAction()
	{
		return TopMostMessageBox.Show(StringResolver.ResolveString(1740139276), StringResolver.ResolveString(1740115436), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
	}

	private bool ConfirmDeletion()
	{
		return TopMostMessageBox.Show(StringResolver.ResolveString(1740139382), StringResolver.ResolveString(1740138685), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
	}

	/// <summary>
	/// Deletes the MainList selection through a stored procedure keyed by sub-item 6, then reloads
	/// records and status inside the try block.
	/// </summary>
	private void DeleteRecord(object sender, EventArgs e)
	{
		if (ConfirmDeletion())
		{
			try
			{
				SqlCommand deleteCommand = new SqlCommand(StringResolver.ResolveString(1740138636), WDatabaseOptions.sqlConAldaTor);
				deleteCommand.CommandType = CommandType.StoredProcedure;
				deleteCommand.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = Convert.ToInt32(this.MainList.Items[MainList.SelectedItems[0].Index].SubItems[6].Text);
				WDatabaseOptions.SqlConAldaTorOpen();
				deleteCommand.ExecuteNonQuery();
				ReloadRecords();
				RefreshStatus();
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
			// ReloadItems runs after the finally block, so it is called even when the delete
			// threw.
			ReloadItems();
		}
		// The status is refreshed even when the user answers No.
		RefreshStatus();
	}

	/// <summary>
	/// Opens RecordEditForm3 in add mode, keyed by the sub-item at index Columns.Count. Sub-items
	/// past the last column are kept on the item but not displayed. For example, with 12 columns
	/// the key is sub-item 12, SecondValue comes from sub-item 11 and FirstValue from sub-item 13.
	/// </summary>
	private void EditRecordDetails(object sender, EventArgs e)
	{
		int IN_SelectedIndex = MainList.SelectedItems[0].Index;
		RecordEditForm3 editForm = new RecordEditForm3(true,WDatabaseOptions.sqlConAldaTor.ConnectionString,MainList.Items[IN_SelectedIndex].SubItems[MainList.Columns.Count].Text);
		editForm.RecordTitle = MainList.Items[IN_SelectedIndex].SubItems[0].Text;
		editForm.SecondValue = MainList.Items[IN_SelectedIndex].SubItems[MainList.Columns.Count - 1].Text;
		editForm.FirstValue = MainList.Items[IN_SelectedIndex].SubItems[MainList.Columns.Count + 1].Text;
		if (editForm.ShowDialog() == DialogResult.OK)
		{
			ReloadDetailItems();
			RefreshStatus();
		}
	}

	/// <summary>
	/// Deletes the selected DetailList row, keyed by sub-item 5, which ReloadDetailItems fills from
	/// reader column 5. DetailList must have a selection when this runs.
	/// </summary>
	private void DeleteDetailItem(object sender, EventArgs e)
	{
		DialogResult AnswerResult = TopMostMessageBox.Show(StringResolver.ResolveString(1740138651), StringResolver.ResolveString(1740138685), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		if (AnswerResult == DialogResult.Yes)
		{
			try
			{
				SqlCommand deleteCommand = new SqlCommand(StringResolver.ResolveString(1740138719), WDatabaseOptions.sqlConAldaTor);
				deleteCommand.CommandType = CommandType.StoredProcedure;
				deleteCommand.Parameters.Add(StringResolver.ResolveString(1740143547), SqlDbType.Int).Value = Convert.ToInt32(DetailList.Items[DetailList.SelectedItems[0].Index].SubItems[5].Text);
				WDatabaseOptions.SqlConAldaTorOpen();
				deleteCommand.ExecuteNonQuery();
				ReloadDetailItems();
				RefreshStatus();
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
		}
		RefreshStatus();
	}

	/// <summary>
	/// Opens RecordEditForm3 for the selected detail (first argument false) and fills the same
	/// title and value properties as EditRecordDetails from the MainList row. On OK it reloads
	/// records before details, because ReloadDetailItems reads the MainList selection.
	/// </summary>
	public void EditDetail()
	{
		int IN_SelectedIndex = MainList.SelectedItems[0].Index;
		int IN_DetailSelectionIndex = DetailList.SelectedItems[0].Index;
		RecordEditForm3 editForm = new RecordEditForm3(false,WDatabaseOptions.sqlConAldaTor.ConnectionString,DetailList.Items[IN_DetailSelectionIndex].SubItems[5].Text);
		editForm.RecordTitle = MainList.Items[IN_SelectedIndex].SubItems[0].Text;
		editForm.SecondValue = MainList.Items[IN_SelectedIndex].SubItems[MainList.Columns.Count - 1].Text;
		editForm.FirstValue = MainList.Items[IN_SelectedIndex].SubItems[MainList.Columns.Count + 1].Text;
		if (editForm.ShowDialog() == DialogResult.OK)
		{
			ReloadRecords();
			ReloadDetailItems();
			RefreshStatus();
		}
	}

	private void EditDetailClick(object sender, EventArgs e)
	{
		EditDetail();
	}

	private void EditDetailFromMenu(object sender, EventArgs e)
	{
		EditDetail();
	}

	/// <summary>
	/// These Enable methods recompute menu states from the current focus and selection. The Update
	/// handlers wrap them with the event-handler signature.
	/// </summary>
	private void EnableListMenus()
	{
		ViewItemMenu.Enabled = OpenItemMenu.Enabled = ItemList.SelectedItems.Count > 0;
	}

	private void EnableRecordMenus()
	{
		DetailsMenu.Enabled = ItemList.SelectedItems.Count > 0;
		// The edit, delete, copy and batch items need MainList to have focus as well as a
		// selection. They are disabled as soon as the list loses focus.
		EditMenu.Enabled = DeleteMenu.Enabled = CopyMenu.Enabled = recordBatchMenuItem.Enabled = MainList.Focused && MainList.SelectedItems.Count > 0;
	}

	private void EnableEntryMenus()
	{
		ShowEntryDetailsMenu.Enabled = ItemList.SelectedItems.Count > 0;
		EditEntryMenu.Enabled = RemoveEntryMenu.Enabled = EntryList.Focused && EntryList.SelectedItems.Count > 0;
	}

	private void EnableAuxMenus()
	{
		// The aux add item is enabled unconditionally. Only edit and remove depend on AuxList
		// focus and selection.
		AddAuxMenu.Enabled = true;
		EditAuxMenu.Enabled = RemoveAuxMenu.Enabled = AuxList.Focused && AuxList.SelectedItems.Count > 0;
	}

	private void EnableSecondaryMenus()
	{
		// Adding needs only rows in MainList, not a selected row.
		AddSecondaryMenu.Enabled = MainList.Items.Count > 0;
		EditSecondaryMenu.Enabled = RemoveSecondaryMenu.Enabled = SecondaryList.Focused && SecondaryList.SelectedItems.Count > 0;
	}

	private void EnableDetailMenus()
	{
		AddDetailMenu.Enabled = MainList.Items.Count > 0;
		ExportDetailMenu.Enabled = RemoveDetailMenu.Enabled = DetailList.Focused && DetailList.SelectedItems.Count > 0;
	}

	private void UpdateDetailMenus(object sender, EventArgs e)
	{
		EnableDetailMenus();
	}

	private void UpdateAuxMenus(object sender, EventArgs e)
	{
		EnableAuxMenus();
	}

	private void UpdateSecondaryMenus(object sender, EventArgs e)
	{
		EnableSecondaryMenus();
	}

	private void UpdateEntryMenus(object sender, EventArgs e)
	{
		EnableEntryMenus();
	}

	/// <summary>
	/// Opens RecordListForm in add mode, keyed by MainList's hidden sub-item at index
	/// Columns.Count, with zero or empty values for the remaining arguments. LoadLines and
	/// RefreshStatus then run whatever the dialog returns.
	/// </summary>
	private void AddEntryItem(object sender, EventArgs e)
	{
		RecordListForm recordListForm = new RecordListForm(true,WDatabaseOptions.sqlConAldaTor.ConnectionString,Convert.ToInt32(MainList.Items[MainList.SelectedItems[0].Index].SubItems[MainList.Columns.Count].Text),string.Empty,0,0m,0m,0);
		recordListForm.ShowDialog();
		LoadLines();
		RefreshStatus();
	}

	/// <summary>
	/// Deletes the selected AuxList row, keyed by its sub-item 6, and reloads through LoadLines. A
	/// failure is shown through WError, and the connection is still closed in the finally block.
	/// </summary>
	private void DeleteAuxItem(object sender, EventArgs e)
	{
		DialogResult AnswerResult = TopMostMessageBox.Show(StringResolver.ResolveString(1740138528), StringResolver.ResolveString(1740138685), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		if (AnswerResult == DialogResult.Yes)
		{
			try
			{
				SqlCommand deleteCommand = new SqlCommand(StringResolver.ResolveString(1740138609), WDatabaseOptions.sqlConAldaTor);
				deleteCommand.CommandType = CommandType.StoredProcedure;
				int IN_AuxId = Convert.ToInt32(AuxList.Items[AuxList.SelectedItems[0].Index].SubItems[6].Text);
				deleteCommand.Parameters.Add(StringResolver.ResolveString(1740138587), SqlDbType.Int).Value = IN_AuxId;
				WDatabaseOptions.SqlConAldaTorOpen();
				deleteCommand.ExecuteNonQuery();
				LoadLines();
				RefreshStatus();
			}
			catch (Exception ErrorException)
			{
				WError.Show(Environment.StackTrace, ErrorException, 1000);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				WDatabaseOptions.SqlConAldaTorClose();
			}
		}
		RefreshStatus();
	}
}
