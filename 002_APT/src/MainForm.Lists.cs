using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed partial class MainForm : AldaTor.WForm
{
    #region List loading
    /// <summary>
    /// Fills ItemList (code, allocated, name, item id in column 3) with the items matching the
    /// search text, then selects every row in show-all mode or the rows selected before, and shows
    /// that selection's details.
    /// </summary>
    void ReloadItemList()
    {
        this.Cursor = Cursors.WaitCursor;
        List<string> selectedIds = SelectedIds(ItemList, 3);
        isRefreshing = true;
        FillList(ItemList, "apt_ItemList_Select", item => ContainsText(item, searchTextBox.Text));
        foreach (ListViewItem item in ItemList.Items)
        {
            item.Selected = ShowAllRadio.Checked || selectedIds.Contains(item.SubItems[3].Text);
        }
        isRefreshing = false;
        ShowItemDetails();
        EnableListMenus();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Fills MainList (record id in column 6, status in 1, start date in 9, item id in 11) with the
    /// records of every item in show-all mode or of the selected items, whose status is ticked among
    /// the four status filters (the fourth takes every status but 1 to 3), whose start date passes
    /// the date filter and that match the search text; the selected records stay selected.
    /// </summary>
    void ReloadActivities()
    {
        this.Cursor = Cursors.WaitCursor;
        List<string> selectedIds = SelectedIds(MainList, 6);
        List<string> itemIds = SelectedIds(ItemList, 3);
        FillList(MainList, "apt_RecordList_Select", record => (ShowAllRadio.Checked || itemIds.Contains(record.SubItems[11].Text)) && IsStatusShown(record.SubItems[1].Text) && IsDateShown(record.SubItems[9].Text) && ContainsText(record, searchBox.Text));
        foreach (ListViewItem record in MainList.Items)
        {
            if (selectedIds.Contains(record.SubItems[6].Text))
            {
                record.Selected = true;
                record.EnsureVisible();
            }
        }
        // Mono raises no selection change when the selected row goes with the reload.
        if (MainList.SelectedItems.Count == 0)
        {
            ClearActivityDetails();
        }
        EnableRecordMenus();
        UpdateHelpVisibility();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The ids (in the given column) of the list's selected rows.
    /// </summary>
    static List<string> SelectedIds(ListView list, int column)
    {
        List<string> ids = new List<string>();
        foreach (ListViewItem item in list.SelectedItems)
        {
            ids.Add(item.SubItems[column].Text);
        }
        return ids;
    }

    /// <summary>
    /// Fills the list with the procedure's rows that pass keep, in alternating colours.
    /// </summary>
    static void FillList(WListView list, string procedure, Predicate<ListViewItem> keep)
    {
        list.BeginUpdate();
        list.Items.Clear();
        try
        {
            SqlCommand command = new SqlCommand(procedure, WDatabaseOptions.sqlConAldaTor);
            command.CommandType = CommandType.StoredProcedure;
            if (WDatabaseOptions.SqlConAldaTorOpen())
            {
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ListViewItem row = ReadRow(reader);
                    if (keep(row))
                    {
                        list.Items.Add(row);
                    }
                }
                reader.Close();
            }
            WListView.AlternateRowColors(list, SystemColors.Window, Color.Beige);
        }
        catch (Exception ex)
        {
            WError.Show(Environment.StackTrace, ex, 1000);
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
            list.EndUpdate();
        }
    }

    static ListViewItem ReadRow(SqlDataReader reader)
    {
        ListViewItem row = new ListViewItem(reader[0].ToString());
        for (int i = 1; i < reader.FieldCount; i++)
        {
            row.SubItems.Add(reader[i].ToString().Replace('\r', ';').Replace('\n', ' '));
        }
        return row;
    }

    static bool ContainsText(ListViewItem row, string text)
    {
        if (text.Trim() == string.Empty)
        {
            return true;
        }
        foreach (ListViewItem.ListViewSubItem cell in row.SubItems)
        {
            if (cell.Text.IndexOf(text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    bool IsStatusShown(string status)
    {
        switch (status)
        {
            case "1": return statusOneMenuItem.Checked;
            case "2": return statusTwoMenuItem.Checked;
            case "3": return statusThreeMenuItem.Checked;
            default: return otherStatusesMenuItem.Checked;
        }
    }

    /// <summary>
    /// The date filter of the item list's menu: on, from or until the chosen date (startDate).
    /// </summary>
    bool IsDateShown(string date)
    {
        if (anyDateMenuItem.Checked)
        {
            return true;
        }
        if (date == string.Empty)
        {
            return false;
        }
        DateTime day = DateTime.Parse(date).Date;
        return onDateMenuItem.Checked ? day == startDate.Date : fromDateMenuItem.Checked ? day >= startDate.Date : day <= startDate.Date;
    }

    void LoadItemList()
    {
        ReloadItemList();
    }

    void ReloadItems()
    {
        ReloadItemList();
    }

    void ApplyFilter()
    {
        ReloadItemList();
    }

    void RefreshDisplay()
    {
        ReloadItemList();
    }

    void ReloadRecords()
    {
        ReloadActivities();
    }

    void RefreshActivityList()
    {
        ReloadActivities();
    }

    void ApplyListFilter()
    {
        ReloadActivities();
    }

    void RefreshAll()
    {
        ReloadActivities();
    }

    void ApplyDateFilter(DateTime date)
    {
        startDate = date;
        ReloadActivities();
    }
    #endregion

    #region Details and status
    void ShowItemDetails()
    {
        ReloadActivities();
        ReloadEntryItems();
        ReloadAdjustmentItems();
    }

    /// <summary>
    /// The loaders empty their lists when nothing is selected.
    /// </summary>
    void ResetItemDetails()
    {
        ShowItemDetails();
    }

    void ClearActivityDetails()
    {
        detailTextBox.Text = string.Empty;
        ReloadDetailItems();
        LoadLines();
        ReloadSecondaryItems();
    }

    void ReloadDetailList()
    {
        ReloadEntryItems();
        ReloadAdjustmentItems();
    }

    void RefreshStatus()
    {
        RefreshSummary();
    }

    void UpdateMenus()
    {
        EnableListMenus();
        EnableRecordMenus();
        EnableDetailMenus();
        EnableAuxMenus();
        EnableSecondaryMenus();
        EnableEntryMenus();
    }

    /// <summary>
    /// The status bar's middle panel shows the organisation.
    /// </summary>
    void UpdateStatus()
    {
        statusTextPanel.Text = WDatabaseOptions.OrganisationName;
        UpdateCreditCounter();
    }

    /// <summary>
    /// The status bar's right panel shows the credits left, or else the days of the trial left.
    /// </summary>
    void UpdateCreditCounter()
    {
        LicenseManager.CheckLicenseLocal();
        int creditsLeft = WProduct.ProductIDs[0].License.CreditsLeft;
        statusDetailPanel.Text = creditsLeft > 0 ? creditsLeft + " credits left" : LicenseManager.GraceDaysLeft + " trial days left";
    }

    Control infoLabel
    {
        get { return infoSplitter; }
    }

    void ExitApplication(bool silent, bool exitProgram)
    {
        CloseApplication(silent);
        if (exitProgram)
        {
            Application.Exit();
        }
    }
    #endregion

    #region Handlers wired in the designer
    /// <summary>
    /// The day of the date filter is chosen on the calendar that opens beside its menu item; the
    /// record list is refreshed every minute.
    /// </summary>
    void OnMainFormLoad(object sender, EventArgs e)
    {
        datePickerHost = new ToolStripControlHost(datePicker);
        onDateMenuItem.DropDownItems.Add(datePickerHost);
        InitialiseForm();
        UpdateStatus();
        refreshTimer.Interval = 60000;
        refreshTimer.Start();
        base.Opacity = 1d;
    }

    void OnMainFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!isClosing)
        {
            CloseApplication(false);
        }
    }

    void OnItemListDoubleClick(object sender, EventArgs e)
    {
        OnViewItemMenuClick(sender, e);
    }

    void OnRefreshItemsMenuItemClick(object sender, EventArgs e)
    {
        ReloadItemList();
    }

    void OnViewItemMenuClick(object sender, EventArgs e)
    {
        ShowItemDetails();
        WExtensionMethods.WSelectTabPage(detailTabs, nestedTab2);
    }

    void OnOpenItemMenuClick(object sender, EventArgs e)
    {
        ShowItemDetails();
        WExtensionMethods.WSelectTabPage(detailTabs, attachmentsTab);
    }

    void OnUserOptionsMenuItemClick(object sender, EventArgs e)
    {
        displayOptionMenuItem.Checked = displayOption.ValBool;
    }

    /// <summary>
    /// No refresh while a dialog, a message box or a menu of the main window is open: it would
    /// change the lists under it.
    /// </summary>
    void OnRefreshTimerTick(object sender, EventArgs e)
    {
        if (!IsDialogOrMenuOpen())
        {
            RefreshActivityList();
        }
    }

    bool IsDialogOrMenuOpen()
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.Modal && form.Visible)
                return true;
        }
        foreach (ToolStripDropDownItem item in mainMenu.Items)
        {
            if (item.DropDown.Visible)
                return true;
        }
        foreach (ContextMenuStrip menu in new[] { contextMenuA, contextMenuB, contextMenuC, contextMenuD, contextMenuE, contextMenuF, contextMenuG })
        {
            if (menu.Visible)
                return true;
        }
        return false;
    }

    void OnStatusBarResize(object sender, EventArgs e)
    {
        statusTextPanel.Width = Math.Max(statusTextPanel.MinWidth, statusBar.Width - statusTimePanel.Width - statusDetailPanel.Width);
    }
    #endregion
}
