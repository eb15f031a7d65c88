/*
 * Main form commands: handlers that load and edit records, set the status filters, run batch
 * reports, keep panel and column sizes, and close the program. Database work goes through the
 * shared WDatabaseOptions.sqlConAldaTor. A handler opens it with SqlConAldaTorOpen, runs a stored
 * procedure named through StringResolver, and closes it in a finally block. Rows carry their keys
 * in fixed sub-items: sub-item 6 in MainList, 3 in ItemList and SecondaryList, 4 in EntryList.
 * Handlers that read those keys need a selected row. Several edit dialogs reload the lists only
 * when they return DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AldaTor;
using APT;

public sealed partial class MainForm : AldaTor.WForm
{
    #region Routines
    /// <summary>
    /// Rebuilds AuxList from the stored procedure for the selected MainList row. With no selection
    /// it leaves AuxList and both amount lists empty.
    /// </summary>
    void LoadLines()
    {
        this.Cursor = Cursors.WaitCursor;
        AuxList.Items.Clear();
        // The amount lists are cleared together with AuxList so that the row tags set below index
        // into them from zero.
        yearlyAmounts.Clear();
        monthlyAmounts.Clear();
        if (MainList.SelectedItems.Count > 0)
        {
            int indexInMainList = MainList.SelectedItems[0].Index;
            // The record key comes from sub-item 6 of the selected MainList row.
            int primaryKey = Convert.ToInt32(MainList.Items[indexInMainList].SubItems[6].Text);
            try
            {
                SqlCommand commandViewLines = new SqlCommand(StringResolver.ResolveString(1740138917), WDatabaseOptions.sqlConAldaTor);
                commandViewLines.CommandType = CommandType.StoredProcedure;
                commandViewLines.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = primaryKey;
                SqlDataReader drViewLines = null;
                // Whatever happens while reading, the finally block closes this connection again.
                WDatabaseOptions.SqlConAldaTorOpen();
                drViewLines = commandViewLines.ExecuteReader();
                while (drViewLines.Read())
                {
                    ListViewItem lviTemp = new ListViewItem(drViewLines[0].ToString());
                    // Field 0 becomes the item text and every later field a sub-item. Fields 2 and
                    // 4 are shown with the currency symbol and also kept as decimals. Other fields
                    // turn each CR into ';' and each LF into a space, so "a\r\nb" shows as "a; b".
                    for (int fld = 1; fld <= drViewLines.FieldCount - 1; fld++)
                    {
                        if (fld == 2)
                        {
                            lviTemp.SubItems.Add(ConceptData.GetCurrencySymbol() + String.Format(StringResolver.ResolveString(1740139661), drViewLines[fld]));
                            monthlyAmounts.Add(Convert.ToDecimal(drViewLines[fld]));
                        }
                        else if (fld == 4)
                        {
                            lviTemp.SubItems.Add(ConceptData.GetCurrencySymbol() + String.Format(StringResolver.ResolveString(1740139661), drViewLines[fld]));
                            yearlyAmounts.Add(Convert.ToDecimal(drViewLines[fld]));
                        }
                        else
                        {
                            lviTemp.SubItems.Add(drViewLines[fld].ToString().Replace('\r', ';').Replace('\n', ' '));
                        }
                    }
                    // Each row adds one value to monthlyAmounts and one to yearlyAmounts, so Count
                    // - 1 is this row's index in both lists. The third row gets tag 2, and
                    // EditSelectedLine uses the tag to fetch its amounts.
                    lviTemp.Tag = monthlyAmounts.Count - 1;
                    AuxList.Items.Add(lviTemp);
                }
                drViewLines.Close();
                // Rows with an even index get the window colour and odd rows get beige.
                WListView.AlternateRowColors(AuxList, SystemColors.Window, Color.Beige);
                EnableAuxMenus();
                RefreshSummary();
            }
            catch (Exception ex)
            {
                // The error is logged with the current stack as error 1000 and shown. The cursor
                // is reset here because the reader loop stopped partway.
                WError.Show(Environment.StackTrace, ex, 1000);
                this.Cursor = Cursors.Default;
            }
            finally
            {
                WDatabaseOptions.SqlConAldaTorClose();
            }
        }
        // This runs whether or not a MainList row was selected.
        UpdateHelpVisibility();
        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Needs a selected AuxList row. It passes sub-items 6, 0, 1 and 5 to the dialog, plus the two
    /// amounts found through the row's tag. OK reloads the lines and the display. The form is
    /// disposed afterwards because ShowDialog leaves it undisposed.
    /// </summary>
    void EditSelectedLine()
    {
        int index = AuxList.SelectedItems[0].Index;
        RecordListForm recordListForm = new RecordListForm(false, WDatabaseOptions.sqlConAldaTor.ConnectionString, Convert.ToInt32(AuxList.Items[index].SubItems[6].Text), AuxList.Items[index].SubItems[0].Text, Convert.ToInt32(AuxList.Items[index].SubItems[1].Text), monthlyAmounts[(int)AuxList.Items[index].Tag], yearlyAmounts[(int)AuxList.Items[index].Tag], Convert.ToInt32(AuxList.Items[index].SubItems[5].Text));
        if (recordListForm.ShowDialog() == DialogResult.OK)
        {
            LoadLines();
            RefreshDisplay();
        }
        recordListForm.Dispose();
    }
    /// <summary>
    /// A click and a double-click activation both edit through EditSelectedLine.
    /// </summary>
    void OnEditLineClicked(object sender, EventArgs e)
    {
        EditSelectedLine();
    }
    void OnEditLineActivated(object sender, EventArgs e)
    {
        EditSelectedLine();
    }
    /// <summary>
    /// Visible columns run 0 to Columns.Count - 1, and the row carries extra sub-items after them.
    /// With 7 columns, the key is at 7, the header at 8 and the details in the last visible column,
    /// 6.
    /// </summary>
    void OnEditRecordClicked(object sender, EventArgs e)
    {
        int index = MainList.SelectedItems[0].Index;
        EntryEditorForm entryEditor = new EntryEditorForm(true, WDatabaseOptions.sqlConAldaTor.ConnectionString, MainList.Items[index].SubItems[MainList.Columns.Count].Text);
        entryEditor.recordTitle = MainList.Items[index].SubItems[0].Text;
        entryEditor.detailsText = MainList.Items[index].SubItems[MainList.Columns.Count - 1].Text;
        entryEditor.headerText = MainList.Items[index].SubItems[MainList.Columns.Count + 1].Text;
        if (entryEditor.ShowDialog() == DialogResult.OK)
        {
            ReloadSecondaryItems();
        }
        entryEditor.Dispose();
    }
    /// <summary>
    /// Opens DetailDialog in add mode with an empty key and the current lock state. The lists are
    /// reloaded whatever the dialog returns.
    /// </summary>
    void OnAddEntryClicked(object sender, EventArgs e)
    {
        int index = ItemList.SelectedItems[0].Index;
        DetailDialog detailDialog = new DetailDialog(true, WDatabaseOptions.sqlConAldaTor.ConnectionString, ItemList.Items[index].SubItems[ItemList.Columns.Count].Text, string.Empty, IsLocked);
        detailDialog.SetCaption(ItemList.Items[index].SubItems[0].Text);
        detailDialog.ShowDialog();
        ReloadDetailList();
        RefreshDisplay();
    }
    /// <summary>
    /// Checks the first three status items and clears the other one. Every filter handler ends with
    /// ReloadItemList, so the list always follows the menu state.
    /// </summary>
    void SetCoreFiltersOn()
    {
        statusOneMenuItem.Checked = statusTwoMenuItem.Checked = statusThreeMenuItem.Checked = true;
        otherStatusesMenuItem.Checked = false;
        ReloadItemList();
    }
    void OnSelectCoreFilters(object sender, EventArgs e)
    {
        SetCoreFiltersOn();
    }
    void OnSelectAllFilters(object sender, EventArgs e)
    {
        statusOneMenuItem.Checked = statusTwoMenuItem.Checked = statusThreeMenuItem.Checked = otherStatusesMenuItem.Checked = true;
        ReloadItemList();
    }
    /// <summary>
    /// The toggle handlers flip one status item; the Only handlers below check one item and clear
    /// the other three.
    /// </summary>
    void OnToggleFilterOne(object sender, EventArgs e)
    {
        statusOneMenuItem.Checked = !statusOneMenuItem.Checked;
        ReloadItemList();
    }
    void OnToggleFilterTwo(object sender, EventArgs e)
    {
        statusTwoMenuItem.Checked = !statusTwoMenuItem.Checked;
        ReloadItemList();
    }
    void OnToggleFilterThree(object sender, EventArgs e)
    {
        statusThreeMenuItem.Checked = !statusThreeMenuItem.Checked;
        ReloadItemList();
    }
    void OnToggleFilterFour(object sender, EventArgs e)
    {
        otherStatusesMenuItem.Checked = !otherStatusesMenuItem.Checked;
        ReloadItemList();
    }
    void OnOnlyFilterOne(object sender, EventArgs e)
    {
        statusOneMenuItem.Checked = true;
        statusTwoMenuItem.Checked = statusThreeMenuItem.Checked = otherStatusesMenuItem.Checked = false;
        ReloadItemList();
    }
    void OnOnlyFilterTwo(object sender, EventArgs e)
    {
        statusTwoMenuItem.Checked = true;
        statusOneMenuItem.Checked = statusThreeMenuItem.Checked = otherStatusesMenuItem.Checked = false;
        ReloadItemList();
    }
    void SelectOnlyFilterThree()
    {
        statusThreeMenuItem.Checked = true;
        statusOneMenuItem.Checked = statusTwoMenuItem.Checked = otherStatusesMenuItem.Checked = false;
        ReloadItemList();
    }
    void OnOnlyFilterThree(object sender, EventArgs e)
    {
        SelectOnlyFilterThree();
    }
    void OnOnlyFilterFour(object sender, EventArgs e)
    {
        otherStatusesMenuItem.Checked = true;
        statusOneMenuItem.Checked = statusTwoMenuItem.Checked = statusThreeMenuItem.Checked = false;
        ReloadItemList();
    }
    void OnPlaceholderClicked(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Typing a search switches to the all-items radio before the filter is applied.
    /// </summary>
    void OnSearchTextBoxTextChanged(object sender, EventArgs e)
    {
        allFilterRadio.Checked = true;
        ApplyFilter();
    }
    void OnRefreshRequested(object sender, EventArgs e)
    {
        RefreshAll();
    }
    /// <summary>
    /// Runs until versions check out, no latest version is known, or the user stops retrying. Each
    /// pass shows the options form and compares Version.xml with the database through WVersions.
    /// When versions fail and a latest version exists, the About form is shown, and only a Retry
    /// result keeps the loop going.
    /// </summary>
    void CheckVersionAndUpgrade(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            string organisationName = WDatabaseOptions.OrganisationName;
            int versionsOK = -1;
            string latestVersion = string.Empty;
            bool retry = true;
            // Example: VersionsOK is -1, a latest version is known, and the user picks Retry, so
            // the loop runs again. If instead DBLatestAppFriendlyVersion is null, the message at
            // the end is shown and the loop stops.
            while (versionsOK < 0 && (latestVersion != null && retry != false))
            {
                OptionsForm2 optionsForm = new OptionsForm2();
                optionsForm.ShowDialog();
                WVersions versions = new WVersions(WDatabaseManagement.VersionFileName);
                versionsOK = versions.VersionsOK;
                latestVersion = versions.DBLatestAppFriendlyVersion;
                if (versions.VersionsOK < 0 && versions.DBLatestAppFriendlyVersion != null)
                {
                    WAbout about = new WAbout(WDatabaseOptions.OrganisationName, base.Icon);
                    DialogResult dr = about.ShowDialog();
                    retry = dr == DialogResult.Retry;
                    if (about.UpgradeSuccessfullyStarted)
                    {
                        if (versions.AppUpgradeRequired || versions.AppUpgradeRecommended)
                        {
                            // If the program is not already closing, it exits right away and the
                            // version work stops. Otherwise the versions are compared again, and a
                            // result of 2 stores the MSI.
                            if (!isClosing)
                            {
                                ExitApplication(true, true);
                                return;
                            }
                            versions.GetVersionsAndCompareToDB(WDatabaseManagement.VersionFileName);
                            if (versions.VersionsOK == 2)
                            {
                                WApplicationUpgrade applicationUpgrade = new WApplicationUpgrade();
                                applicationUpgrade.StoreMSI();
                            }
                        }
                    }
                    else
                    {
                        // The new instance is not stored; it is built with the organisation name
                        // read before the loop, and then the status is refreshed.
                        new WDatabaseOptions(organisationName);
                        UpdateStatus();
                    }
                }
                if (versions.DBLatestAppFriendlyVersion != null)
                {
                    InitialiseForm();
                }
                else
                {
                    TopMostMessageBox.Show(StringResolver.ResolveString(1740138930), StringResolver.ResolveString(1740138976), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        catch (Exception ex)
        {
            WError.Show(Environment.StackTrace, ex, 1000);
            this.Cursor = Cursors.Default;
        }
        finally
        {
            // This finally also runs after the early return above, so status and menus are updated
            // even on exit.
            UpdateStatus();
            UpdateMenus();
        }
        this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Opens the record list in add mode with zero and empty values, and reloads nothing
    /// afterwards.
    /// </summary>
    void OnAddLineClicked(object sender, EventArgs e)
    {
        RecordListForm recordListForm = new RecordListForm(true, WDatabaseOptions.sqlConAldaTor.ConnectionString, 0, string.Empty, 0, 0, 0, 0);
        recordListForm.ShowDialog();
    }
    void UpdateSearchVisibility(object sender, EventArgs e)
    {
        // The info box, panel and label are shown only while the info text is not blank after
        // trimming.
        infoTextBox.Visible = infoPanel.Visible = infoLabel.Visible = infoTextBox.Text.Trim() != string.Empty;
        if (ItemList.SelectedItems.Count > 0)
        {
            ItemList.SelectedItems[0].EnsureVisible();
        }
    }
    void OnPlaceholderChanged(object sender, EventArgs e)
    {
    }
    void OnPlaceholderShown(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Needs a selected row in both MainList and SecondaryList. The key is SecondaryList sub-item
    /// 3, and the titles come from MainList in the same way as in OnEditRecordClicked.
    /// </summary>
    void EditSelectedAdjustment()
    {
        int indexMain = MainList.SelectedItems[0].Index;
        int indexSecondary = SecondaryList.SelectedItems[0].Index;
        EntryEditorForm entryEditor = new EntryEditorForm(false, WDatabaseOptions.sqlConAldaTor.ConnectionString, SecondaryList.Items[indexSecondary].SubItems[3].Text);
        entryEditor.recordTitle = MainList.Items[indexMain].SubItems[0].Text;
        entryEditor.detailsText = MainList.Items[indexMain].SubItems[MainList.Columns.Count - 1].Text;
        entryEditor.headerText = MainList.Items[indexMain].SubItems[MainList.Columns.Count + 1].Text;
        if (entryEditor.ShowDialog() == DialogResult.OK)
        {
            ReloadSecondaryItems();
        }
        entryEditor.Dispose();
    }
    void OnAdjustmentEditClicked(object sender, EventArgs e)
    {
        EditSelectedAdjustment();
    }
    void OnAdjustmentActivated(object sender, EventArgs e)
    {
        EditSelectedAdjustment();
    }
    /// <summary>
    /// Opens DetailDialog in edit mode for the given key; the callers pass EntryList sub-item 4.
    /// Only OK reloads the detail list and the display.
    /// </summary>
    void OpenDetailFor(string key)
    {
        int index = ItemList.SelectedItems[0].Index;
        DetailDialog detailDialog = new DetailDialog(false, WDatabaseOptions.sqlConAldaTor.ConnectionString, ItemList.Items[index].SubItems[ItemList.Columns.Count].Text, key, IsLocked);
        detailDialog.SetCaption(ItemList.Items[index].SubItems[0].Text);
        if (detailDialog.ShowDialog() == DialogResult.OK)
        {
            ReloadDetailList();
            RefreshDisplay();
        }
    }
    void OnAttachmentOpenClicked(object sender, EventArgs e)
    {
        OpenDetailFor(EntryList.SelectedItems[0].SubItems[4].Text);
    }
    void OnAttachmentActivated(object sender, EventArgs e)
    {
        OpenDetailFor(EntryList.SelectedItems[0].SubItems[4].Text);
    }
    /// <summary>
    /// Deletes only after a Yes. The key is sub-item 3 of the selected SecondaryList row. The list
    /// is reloaded only when the connection opened and the procedure ran.
    /// </summary>
    void OnDeleteAdjustmentClicked(object sender, EventArgs e)
    {
        DialogResult dr = TopMostMessageBox.Show(StringResolver.ResolveString(1740138954), StringResolver.ResolveString(1740138803), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dr == DialogResult.Yes)
        {
            try
            {
                int primaryKey = Convert.ToInt32(SecondaryList.Items[SecondaryList.SelectedItems[0].Index].SubItems[3].Text);
                SqlCommand deleteCommand = new SqlCommand(StringResolver.ResolveString(1740138780), WDatabaseOptions.sqlConAldaTor);
                deleteCommand.CommandType = CommandType.StoredProcedure;
                deleteCommand.Parameters.Add(StringResolver.ResolveString(1740138853), SqlDbType.Int).Value = primaryKey;
                if (WDatabaseOptions.SqlConAldaTorOpen())
                {
                    deleteCommand.ExecuteNonQuery();
                    ReloadSecondaryItems();
                }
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
    }
    /// <summary>
    /// Clearing a field also resets its label to the form's text colour.
    /// </summary>
    void OnClearFieldOneClicked(object sender, EventArgs e)
    {
        searchBoxLabel.ForeColor = this.ForeColor;
        searchBox.Text = string.Empty;
    }
    void OnClearFieldTwoClicked(object sender, EventArgs e)
    {
        detailLabel13.ForeColor = this.ForeColor;
        searchTextBox.Text = string.Empty;
    }
    /// <summary>
    /// Deletes the selected EntryList row by sub-item 4 after a Yes. RefreshDisplay at the end runs
    /// even when the user answers No.
    /// </summary>
    void OnDeleteAttachmentClicked(object sender, EventArgs e)
    {
        DialogResult dr = TopMostMessageBox.Show(StringResolver.ResolveString(1740138874), StringResolver.ResolveString(1740138173), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dr == DialogResult.Yes)
        {
            try
            {
                int primaryKey = Convert.ToInt32(EntryList.Items[EntryList.SelectedItems[0].Index].SubItems[4].Text);
                SqlCommand deleteCommand = new SqlCommand(StringResolver.ResolveString(1740138120), WDatabaseOptions.sqlConAldaTor);
                deleteCommand.CommandType = CommandType.StoredProcedure;
                deleteCommand.Parameters.Add(StringResolver.ResolveString(1740138131), SqlDbType.Int).Value = primaryKey;
                if (WDatabaseOptions.SqlConAldaTorOpen())
                {
                    deleteCommand.ExecuteNonQuery();
                    ReloadDetailList();
                }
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
        RefreshDisplay();
    }
    void OnRefreshClicked(object sender, EventArgs e)
    {
        RefreshDisplay();
    }
    /// <summary>
    /// DateTime.MinValue stands for no date chosen, and ProcessWithChosenDate then does nothing.
    /// </summary>
    DateTime PromptForDate(Defaults.ReportKind reportKind)
    {
        DateTime selectedDate = DateTime.MinValue;
        DateRangeDialog dateRangeDialog = new DateRangeDialog(reportKind);
        dateRangeDialog.ShowDialog();
        selectedDate = dateRangeDialog.SelectedDate;
        dateRangeDialog.Dispose();
        return selectedDate;
    }
    void ProcessWithChosenDate(Defaults.ReportKind reportKind, Defaults.FilterOptions filterOptions)
    {
        DateTime chosenDate = PromptForDate(reportKind);
        if (chosenDate != DateTime.MinValue)
        {
            ProcessSelectedRows(reportKind, filterOptions, chosenDate);
        }
    }
    /// <summary>
    /// Loops while the file is missing and the user keeps answering Yes. A chosen file is only
    /// accepted once File.Exists passes on the next loop. Cancelling empties the name, so
    /// cancelling and then answering No returns an empty string. If an exception occurs, the name
    /// held at that moment is returned.
    /// </summary>
    string PickFileIfMissing(string fileName)
    {
        try
        {
            DialogResult tryAgain = DialogResult.Yes;
            while (!File.Exists(fileName) && tryAgain == DialogResult.Yes)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = StringResolver.ResolveString(1740138210);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                }
                else
                {
                    tryAgain = TopMostMessageBox.Show(StringResolver.ResolveString(1740138205), StringResolver.ResolveString(1740138007), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    fileName = string.Empty;
                }
            }
        }
        catch (Exception ex)
        {
            WError.Show(Environment.StackTrace, ex, 1000);
            this.Cursor = Cursors.Default;
        }
        return fileName;
    }
    /// <summary>
    /// Collects ids and names from the selected rows of the list that matches the report kind, then
    /// shows them in EntryViewer. The template returned by PickFileIfMissing is stored back even
    /// when it is empty. A blank template gathers no rows, so nothing is shown.
    /// </summary>
    void ProcessSelectedRows(Defaults.ReportKind reportKind, Defaults.FilterOptions filterOptions, DateTime date)
    {
        List<int> ids = new List<int>();
        List<string> names = new List<string>();
        switch (reportKind)
        {
            case Defaults.ReportKind.Primary:
                ConceptData.SetRecordTemplate(PickFileIfMissing(ConceptData.GetRecordTemplate()));
                if (ConceptData.GetRecordTemplate().Trim().Length > 0)
                {
                    for (int i = 0; i < MainList.SelectedItems.Count; i++)
                    {
                        // Record rows give their id from sub-item 6 and their name from sub-item
                        // 0. Sub-item 1 is overwritten and the list refreshed for each row, so the
                        // marking shows as the loop goes.
                        ids.Add(Convert.ToInt32(MainList.Items[MainList.SelectedItems[i].Index].SubItems[6].Text));
                        names.Add(MainList.Items[MainList.SelectedItems[i].Index].SubItems[0].Text);
                        MainList.Focus();
                        MainList.Items[MainList.SelectedItems[i].Index].SubItems[1].Text = StringResolver.ResolveString(1740138086);
                        MainList.Refresh();
                    }
                }
                break;
            case Defaults.ReportKind.Secondary:
                ConceptData.SetItemTemplate(PickFileIfMissing(ConceptData.GetItemTemplate()));
                if (ConceptData.GetItemTemplate().Trim().Length > 0)
                {
                    for (int i = 0; i < ItemList.SelectedItems.Count; i++)
                    {
                        // Item rows give their id from sub-item 3 and their name from sub-item 2.
                        ids.Add(Convert.ToInt32(ItemList.Items[ItemList.SelectedItems[i].Index].SubItems[3].Text));
                        names.Add(ItemList.Items[ItemList.SelectedItems[i].Index].SubItems[2].Text);
                    }
                }
                break;
        }
        if (ids.Count > 0)
        {
            EntryViewer entryViewer = new EntryViewer(WDatabaseOptions.sqlConAldaTor, reportKind, date, filterOptions, ids, names);
            entryViewer.ShowAll();
        }
    }
    /// <summary>
    /// The Open and Closed batch runs reload the item list afterwards, as does the item All run.
    /// The record All run does not.
    /// </summary>
    void OnRecordBatchOpenClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Primary, Defaults.FilterOptions.Open);
        ReloadItemList();
    }
    void OnRecordBatchClosedClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Primary, Defaults.FilterOptions.Closed);
        ReloadItemList();
    }
    void OnRecordBatchAllClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Primary, Defaults.FilterOptions.All);
    }
    void OnItemBatchOpenClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Secondary, Defaults.FilterOptions.Open);
        ReloadItemList();
    }
    void OnItemBatchClosedClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Secondary, Defaults.FilterOptions.Closed);
        ReloadItemList();
    }
    void OnItemBatchAllClicked(object sender, EventArgs e)
    {
        ProcessWithChosenDate(Defaults.ReportKind.Secondary, Defaults.FilterOptions.All);
        ReloadItemList();
    }
    /// <summary>
    /// Opens the stored document for the record key in MainList sub-item 6. The item version below
    /// uses ItemList sub-item 3.
    /// </summary>
    void OnShowRecordDocumentClicked(object sender, EventArgs e)
    {
        int index = MainList.SelectedItems[0].Index;
        ReportFileExporter exporter = new ReportFileExporter(Defaults.ReportKind.Primary, Convert.ToInt32(MainList.Items[index].SubItems[6].Text));
        exporter.OpenTempFile();
    }
    void OnShowItemDocumentClicked(object sender, EventArgs e)
    {
        int index = ItemList.SelectedItems[0].Index;
        ReportFileExporter exporter = new ReportFileExporter(Defaults.ReportKind.Secondary, Convert.ToInt32(ItemList.Items[index].SubItems[3].Text));
        exporter.OpenTempFile();
    }
    void OnLicensingClicked(object sender, EventArgs e)
    {
        WLicensing licensing = new WLicensing(base.Icon);
        licensing.ShowDialog();
        UpdateStatus();
    }
    void OnSpacerClicked(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Adds one help context, with an ID and a named destination taken from StringResolver, and
    /// saves the set.
    /// </summary>
    void OnAddHelpContextClicked(object sender, EventArgs e)
    {
        wHelpContexts helpContexts = new wHelpContexts();
        wHelpContext helpContext = new wHelpContext();
        helpContext.ID = StringResolver.ResolveString(1740138110);
        helpContext.NamedDestination = StringResolver.ResolveString(1740138059);
        helpContexts.HelpContexts.Add(helpContext);
        helpContexts.SaveHelpContexts();
    }
    void OnOpenWorkcentresClick(object sender, EventArgs e)
    {
        RecordListForm recordListForm = new RecordListForm(WDatabaseOptions.sqlConAldaTor.ConnectionString);
        recordListForm.ShowDialog();
    }
    void OnOpenLinkedDialog(object sender, EventArgs e)
    {
        int index = ItemList.SelectedItems[0].Index;
        RecordEditForm recordEditForm = new RecordEditForm(true, WDatabaseOptions.sqlConAldaTor.ConnectionString, ItemList.Items[index].SubItems[3].Text, string.Empty, GrandTotal);
        recordEditForm.ShowDialog();
        ReloadItemList();
        RefreshDisplay();
    }
    /// <summary>
    /// Acts only while ShowAllRadio is checked. The date filter and search text are cleared and
    /// every item is selected and scrolled into view. Entry and adjustment lists are emptied and
    /// the details tab is shown. isBusy is cleared before the three reloads.
    /// </summary>
    void OnSelectAllRowsClicked(object sender, EventArgs e)
    {
        if (ShowAllRadio.Checked)
        {
            isBusy = true;
            this.Cursor = Cursors.WaitCursor;
            ResetDateFilter();
            searchTextBox.Text = string.Empty;
            for (int i = 0; i < ItemList.Items.Count; i++)
            {
                ItemList.Items[i].Selected = true;
                ItemList.Items[i].EnsureVisible();
            }
            EntryList.Items.Clear();
            AdjustmentList.Items.Clear();
            WExtensionMethods.WSelectTabPage(detailTabs, detailsTab);
            isBusy = false;
            ReloadItemList();
            ReloadEntryItems();
            ReloadAdjustmentItems();
            this.Cursor = Cursors.Default;
        }
        UpdateHelpVisibility();
    }
    void OnListResized(object sender, EventArgs e)
    {
        // ItemList spans the content panel minus its own left offset and the margin, and reaches
        // down to the side panel. With width 800, X 10 and margin 5, the width is 785.
        ItemList.Size = new Size(contentPanel.Size.Width - ItemList.Location.X - panelMargin, sidePanel.Location.Y - ItemList.Location.Y - panelMargin);
        savedContentPanelSize = contentPanel.Size;
    }
    void OnSearchBoxResized(object sender, EventArgs e)
    {
        searchTextBox.Size = new Size(contentPanel.Size.Width - searchTextBox.Location.X - panelMargin, searchTextBox.Size.Height);
        filterStatusLabel.Location = new Point(contentPanel.Size.Width - filterStatusLabel.Size.Width, filterStatusLabel.Location.Y);
        savedSidePanelSize = sidePanel.Size;
    }
    void OnPanelResized(object sender, EventArgs e)
    {
        infoTextBox.Location = new Point(nestedPanel2.Size.Width - infoTextBox.Size.Width, infoTextBox.Location.Y);
        savedNestedPanel2Size = nestedPanel2.Size;
    }
    /// <summary>
    /// These resize handlers only record the new panel size in their saved field.
    /// </summary>
    void OnControlResized(object sender, EventArgs e)
    {
        savedDetailPanelSize = detailPanel.Size;
    }
    void OnLowerPanelResized(object sender, EventArgs e)
    {
        savedNestedPanel3Size = nestedPanel3.Size;
    }
    void OnTabResized(object sender, EventArgs e)
    {
        savedNestedPanel1Size = nestedPanel1.Size;
    }
    void OnFormResized(object sender, EventArgs e)
    {
        if (!autoRefresh)
        {
            // While autoRefresh is off, the content panel height follows the change in form height
            // since savedFormSize. A saved panel of 400 with the form going from 600 to 700 gives
            // 500; the width stays the same.
            contentPanel.Size = new Size(contentPanel.Size.Width, savedContentPanelSize.Height + (base.Size.Height - savedFormSize.Height));
        }
    }
    void OnAboutClicked(object sender, EventArgs e)
    {
        WAbout about = new WAbout(WDatabaseOptions.OrganisationName, base.Icon);
        about.ShowDialog();
        // If an upgrade was started, the program exits unless it is already closing.
        if (about.UpgradeSuccessfullyStarted && !isClosing)
        {
            ExitApplication(true, true);
        }
    }
    /// <summary>
    /// While autoSizeEnabled is off, the column whose DisplayIndex equals the old index is moved to
    /// the new one, and the list is redrawn. The handlers for the other lists below work the same
    /// way.
    /// </summary>
    void OnItemListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < ItemList.Columns.Count; col++)
            {
                if (ItemList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    ItemList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            ItemList.Refresh();
        }
    }
    void OnItemListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        // Columns are never narrower than AppTheme.defaultFontSize. If that is 9 and the user
        // drags a column to 4, it snaps back to 9.
        if (ItemList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            ItemList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }
    void OnMainListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < MainList.Columns.Count; col++)
            {
                if (MainList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    MainList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            MainList.Refresh();
        }
    }
    void OnMainListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (MainList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            MainList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }
    void OnDetailListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < DetailList.Columns.Count; col++)
            {
                if (DetailList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    DetailList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            DetailList.Refresh();
        }
    }
    void OnDetailListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (DetailList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            DetailList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }
    void OnAuxListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < AuxList.Columns.Count; col++)
            {
                if (AuxList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    AuxList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            AuxList.Refresh();
        }
    }
    void OnAuxListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (AuxList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            AuxList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }
    void OnSecondaryListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < SecondaryList.Columns.Count; col++)
            {
                if (SecondaryList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    SecondaryList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            SecondaryList.Refresh();
        }
    }
    void OnSecondaryListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (SecondaryList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            SecondaryList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }
    void OnEntryListColumnReordered(object sender, ColumnReorderedEventArgs e)
    {
        if (!autoSizeEnabled)
        {
            for (int col = 0; col < EntryList.Columns.Count; col++)
            {
                if (EntryList.Columns[col].DisplayIndex == e.OldDisplayIndex)
                {
                    EntryList.Columns[col].DisplayIndex = e.NewDisplayIndex;
                    break;
                }
            }
            EntryList.Refresh();
        }
    }
    /// <summary>
    /// The worker shows splashForm modally, so the worker stays busy until the splash closes.
    /// </summary>
    void OnBackgroundWork(object sender, DoWorkEventArgs e)
    {
        splashForm.ShowDialog();
    }
    void OnBackupClicked(object sender, EventArgs e)
    {
        // ProductIDs[0] is the program itself, so the backup is named after it.
        frmWDatabaseBackupRestore_Simple backupRestore = new frmWDatabaseBackupRestore_Simple(WProduct.ProductIDs[0].Name, WDatabaseBackupRestoreOperation.Operation.Backup, WDatabaseOptions.sqlConAldaTor.ConnectionString, base.Icon);
        backupRestore.ShowDialog();
    }
    void OnRestoreClicked(object sender, EventArgs e)
    {
        frmWDatabaseBackupRestore_Simple backupRestore = new frmWDatabaseBackupRestore_Simple(WProduct.ProductIDs[0].Name, WDatabaseBackupRestoreOperation.Operation.Restore, WDatabaseOptions.sqlConAldaTor.ConnectionString, base.Icon);
        backupRestore.ShowDialog();
    }
    void OnSettingChanged(object sender, EventArgs e)
    {
        // The menu item's check state is stored in the displayOption user option.
        displayOption.ValBool = displayOptionMenuItem.Checked;
    }
    bool InstallPrerequisites()
    {
        WInstallPrerequisites prerequisites = new WInstallPrerequisites();
        return prerequisites.InstallPrerequisites(true);
    }
    /// <summary>
    /// isClosing is set first, so CheckVersionAndUpgrade and OnAboutClicked do not call
    /// ExitApplication again during shutdown.
    /// </summary>
    void CloseApplication(bool silent)
    {
        isClosing = true;
        try
        {
            // The checks are evaluated in order, so opening is only tried once the connection is
            // confirmed, an organisation is set and the connection string is not blank. Any
            // failure while ending the session is ignored, and the finally block still closes the
            // connection.
            if (WDatabaseOptions.ConnectionConfirmed && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.sqlConAldaTor.ConnectionString.Trim() != string.Empty && WDatabaseOptions.SqlConAldaTorOpen())
            {
                SqlCommand endSessionCommand = new SqlCommand(StringResolver.ResolveString(1740138406), WDatabaseOptions.sqlConAldaTor);
                endSessionCommand.CommandType = CommandType.StoredProcedure;
                endSessionCommand.Parameters.Add(StringResolver.ResolveString(1740138382), SqlDbType.Int).Value = WDatabaseOptions.SessionID;
                endSessionCommand.ExecuteNonQuery();
            }
        }
        catch
        {
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
        }
        WDatabaseOptions.sqlConAldaTor.Dispose();
        if (!silent)
        {
            // Unless silent, the form is made invisible through opacity before the progress form
            // is shown modally.
            base.Opacity = 0d;
            RoundedProgressForm progressForm = new RoundedProgressForm();
            progressForm.ShowDialog();
        }
        if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty && !isSorting)
        {
            // AuxList is a WListView, whose Dispose saves its remembered settings. Disposal
            // happens only when an organisation is set and no sort is running, and it comes before
            // the final Close.
            ItemList.Dispose();
            MainList.Dispose();
            DetailList.Dispose();
            AuxList.Dispose();
            SecondaryList.Dispose();
            EntryList.Dispose();
            AdjustmentList.Dispose();
            tablePanel.Dispose();
            nestedContentPanel.Dispose();
            detailPanel.Dispose();
            base.Dispose();
        }
        base.Close();
    }
    #endregion
}
