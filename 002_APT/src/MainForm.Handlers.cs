/*
 * Event handlers and helpers for the main form. Startup loads the item list and restores saved
 * layout, sort and database options, then applies the help-text setting. After that, selection
 * changes in the activity, item, detail, note and attachment lists refill the detail panes and
 * turn menus on or off. The date-filter menu items keep exactly one of four modes checked and
 * apply the date picker's value. Other commands open web pages or set a status on the selected
 * activities through a stored procedure. The isRefreshing and isBusy flags are shared with the
 * item-list selection handler and let code change the selection without setting off detail
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using AldaTor;

public sealed partial class MainForm : AldaTor.WForm
{

    #region Event Handling


    /// <summary>
    /// Order matters: each sorter reads the WSortColumn and WSorting that its list's
    /// InitialiseUserOptions has just restored. The help setting is applied only after the database
    /// options are loaded, because it reads one of them.
    /// </summary>
    private void InitialiseForm()
    {
        // dueRecords is the object that LoadScheduledDays later queries for occasions, so it must
        // exist before any date filter runs.
        dueRecords = new AppTheme();

        LoadItemList();
        allFilterRadio.Checked = true;
        ApplyListFilter();
        base.InitialiseUserOptions();
        tablePanel.InitialiseUserOptions(this.Name);
        nestedContentPanel.InitialiseUserOptions(this.Name);
        detailPanel.InitialiseUserOptions(this.Name);
        ItemList.InitialiseUserOptions(this.Name);
        mainListSorter.Sort(ItemList.WSortColumn, ItemList.WSorting);
        MainList.InitialiseUserOptions(this.Name);
        activityListSorter.Sort(MainList.WSortColumn, MainList.WSorting);
        DetailList.InitialiseUserOptions(this.Name);
        AuxList.InitialiseUserOptions(this.Name);
        SecondaryList.InitialiseUserOptions(this.Name);
        EntryList.InitialiseUserOptions(this.Name);

        AdjustmentList.InitialiseUserOptions(this.Name);
        UserOptionStore.LoadDatabaseOptions();

        ApplyHelpSetting();

        // displayOption is a boolean user option keyed by a resolved string. Nothing else here
        // reads it.
        displayOption = new WUserOption(StringResolver.ResolveString(1740138393), WUserOption.Type.Boolean);

        //Set center screen
        CenterToScreen();
    }

    private void UpdateHelpVisibility()
    {
        // A help label shows only when its list holds two or fewer items and, for the two
        // searchable lists, the search text is blank after trimming. For example, three items or a
        // search of "a" hides it, while a search of spaces alone does not.
        helpText.Visible = ItemList.Items.Count <= 2 && searchTextBox.Text.Trim() == string.Empty;
        activityListHelp.Visible = MainList.Items.Count <= 2 && searchBox.Text.Trim() == string.Empty;
        firstHelpText.Visible = DetailList.Items.Count <= 2;
        childListHelp.Visible = AuxList.Items.Count <= 2;
        archiveListHelp.Visible = SecondaryList.Items.Count <= 2;
        nestedHelpText.Visible = EntryList.Items.Count <= 2;
    }

    private void ApplyHelpSetting()
    {
        // Reads the stored help option as a bool. Every help-related control below is driven from
        // this one value.
        bool showHelpTexts = UserOptionStore.HelpTextOption(UserOptionStore.HelpTextOption()).ValBool;

        // The menu caption switches between two resolved strings depending on the current state.
        toggleHelpMenuItem.Text = showHelpTexts ? StringResolver.ResolveString(1740115949) : StringResolver.ResolveString(1740138437);
        helpToolTip.Active = showHelpTexts;
        base.EnableWHelptexts(showHelpTexts);
        UpdateHelpVisibility();
    }

    #endregion


    private void OnHelpLinkClick(object e, System.EventArgs es)
    {
        Process.Start(StringResolver.ResolveString(1740138480));
    }



    #region WhelpText on/off
    private void OnToggleHelpClick(object sender, System.EventArgs e)
    {
        // Flips the stored value first, then re-applies it so the menu caption, tooltip, base help
        // texts and help labels all match the new state.
        UserOptionStore.HelpTextOption(UserOptionStore.HelpTextOption()).Invert();
        ApplyHelpSetting();
    }
    #endregion


    #region Activities
    /// <summary>
    /// Only the first selected activity is used. Its sub-item 8 becomes the detail text, then the
    /// summary, detail, line and secondary lists are reloaded for it.
    /// </summary>
    private void ShowSelectedActivity()
    {
        if (MainList.SelectedItems.Count > 0)
        {
            int index = MainList.SelectedItems[0].Index;
            detailTextBox.Text = MainList.Items[index].SubItems[8].Text;
            RefreshSummary();
            ReloadDetailItems();
            LoadLines();
            ReloadSecondaryItems();
            EnableRecordMenus();
            UpdateHelpVisibility();
        }
    }

    /// <summary>
    /// An empty selection clears the detail panes instead of loading them. Menus are re-enabled in
    /// both cases, so they track the selection.
    /// </summary>
    private void OnActivitySelectionChanged(object sender, System.EventArgs e)
    {
        if (MainList.SelectedItems.Count == 0)
        {
            ClearActivityDetails();
        }
        else
        {
            ShowSelectedActivity();
        }
        EnableRecordMenus();
    }

    private void OnOptionsClick(object sender, System.EventArgs e)
    {
        OptionsForm optionsForm = new OptionsForm();
        optionsForm.ShowDialog();
    }

    private void OnShowStatusThreeClick(object sender, System.EventArgs e)
    {
        SelectOnlyFilterThree();
    }

    /// <summary>
    /// Runs the stored procedure once for each selected activity, passing sub-item 6 as the Int id
    /// and Defaults.TwoCode + 1 as the TinyInt value. If the connection cannot be opened, that item
    /// is skipped without any message. The list is reloaded once, after all items are processed.
    /// </summary>
    private void OnDeleteSelectedClick(object sender, System.EventArgs e)
    {
        for (int index = 0; index < MainList.SelectedItems.Count; index++)
        {
            using (SqlCommand statusCommand = new SqlCommand(StringResolver.ResolveString(1740138448), AldaTor.WDatabaseOptions.sqlConAldaTor))
            {
                statusCommand.CommandType = CommandType.StoredProcedure;
                statusCommand.Parameters.Add(StringResolver.ResolveString(1740112086), SqlDbType.Int).Value = MainList.SelectedItems[index].SubItems[6].Text;
                statusCommand.Parameters.Add(StringResolver.ResolveString(1740138296), SqlDbType.TinyInt).Value = Defaults.TwoCode + 1;
                if (AldaTor.WDatabaseOptions.SqlConAldaTorOpen())
                {
                    statusCommand.ExecuteNonQuery();
                }
            }
        }
        ReloadActivities();
    }
    #endregion


    #region Uncomplete projects
    /// <summary>
    /// Returns to the "any date" state: the other three date checks and the filter label go off.
    /// The list is refreshed and the label text cleared.
    /// </summary>
    private void ResetDateFilter()
    {
        anyDateMenuItem.Checked = true;

        onDateMenuItem.Checked = fromDateMenuItem.Checked = untilDateMenuItem.Checked = filterStatusLabel.Visible = false;
        RefreshActivityList();
        filterStatusLabel.Text = string.Empty;
        UpdateHelpVisibility();
    }
    #endregion

    private void OnShowAllClick(object sender, System.EventArgs e)
    {
        ResetDateFilter();
    }

    /// <summary>
    /// "On date" mode: only onDateMenuItem stays checked, the filter is applied for the given day,
    /// the all-items radio is selected and the context menu closes.
    /// </summary>
    private void ShowDayActivities(DateTime IN_FilterDate)
    {
        onDateMenuItem.Checked = filterStatusLabel.Visible = true;
        anyDateMenuItem.Checked = fromDateMenuItem.Checked = untilDateMenuItem.Checked = false ;
        ApplyDateFilter(IN_FilterDate);
        filterStatusLabel.Text = StringResolver.ResolveString(1740114093);

        allFilterRadio.Checked = true;
        contextMenuA.Close();
    }

    private void OnSelectDayClick(object sender, System.EventArgs e)
    {
        ShowDayActivities(datePicker.Value);
    }

    private void ResetDetailPanel()
    {
    }

    /// <summary>
    /// "From" mode: only fromDateMenuItem is checked. The picker's current value is passed to
    /// ApplyDateFilter.
    /// </summary>
    private void OnFilterFromClick(object sender, System.EventArgs e)
    {
        fromDateMenuItem.Checked = filterStatusLabel.Visible = true;
        anyDateMenuItem.Checked = onDateMenuItem.Checked = untilDateMenuItem.Checked = false;
        allFilterRadio.Checked = true;
        ApplyDateFilter(datePicker.Value);
        filterStatusLabel.Text = StringResolver.ResolveString(1740138254);
    }

    /// <summary>
    /// "Until" mode mirrors "from": only untilDateMenuItem is checked, and the same picker value
    /// and ApplyDateFilter call are used.
    /// </summary>
    private void OnFilterUntilClick(object sender, System.EventArgs e)
    {
        untilDateMenuItem.Checked=filterStatusLabel.Visible=true;
        fromDateMenuItem.Checked = anyDateMenuItem.Checked = onDateMenuItem.Checked=false;
        allFilterRadio.Checked = true;
        ApplyDateFilter(datePicker.Value);
        filterStatusLabel.Text = StringResolver.ResolveString(1740138256);
    }

    #region GetDateSelectionIDs
    /// <summary>
    /// Collects the itemId of each occasion that dueRecords returns for the expiry check interval,
    /// workflow filter and time. The ids keep their returned order, duplicates included, and the
    /// list is empty when nothing matches.
    /// </summary>
    private List<int> LoadScheduledDays(AppTheme.ItemMode WorkflowFilter, DateTime IN_TimeFilter)
    {
        List<int> IDs=new List<int>();
        foreach (AppTheme.SettingsItem Occasions in dueRecords.GetOccasionsBetweenDate(ConceptData.GetExpiryCheckInterval(), WorkflowFilter, IN_TimeFilter))
        {
            IDs.Add(Occasions.itemId);
        }

        return IDs;

    }
    #endregion


    #region OnDetailTitleChanged
    private void OnDetailTitleChanged(object e, System.EventArgs es)
    {
        // The detail panel and its splitter show only when the detail text has non-whitespace
        // content. The first selected activity is then kept scrolled into view after the
        // visibility change.
        detailPanel.Visible = detailSplitter.Visible = detailTextBox.Text.Trim() != string.Empty;
        if (MainList.SelectedItems.Count > 0)
        {
            MainList.SelectedItems[0].EnsureVisible();
        }
    }
    #endregion


    private void OnResetFilterClick(object e, System.EventArgs es)
    {
        ResetDateFilter();
    }

    private void OnFilterChangedClick(object sender, System.EventArgs e)
    {
        SetCoreFiltersOn();
    }

    #region Filter Calendar
    private void OnEmptyClick(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// isLicensed is true only while the picker value is assigned, so code run synchronously by
    /// that assignment sees it set.
    /// </summary>
    private void OnTodayClick(object sender, System.EventArgs e)
    {
        isLicensed = true;
        datePicker.Value = DateTime.Now;
        isLicensed = false;
    }
    #endregion

    #region Launch website
    private void OnOpenWebsiteClick(object sender, System.EventArgs e)
    {
        string website = StringResolver.ResolveString(1740138343);
        // Navigate with newWindow true opens the address in a separate browser window rather than
        // inside this unattached control.
        WebBrowser webBrowser1 = new WebBrowser();
        webBrowser1.Navigate(website, true);
    }

    private void OnOpenSupportPageClick(object sender, System.EventArgs e)
    {
        string websiteDomain = StringResolver.ResolveString(1740117173);
        // The address is built from three resolved parts. The middle part is the same domain
        // string used by the documentation and forum handlers.
        string supportWebsite = StringResolver.ResolveString(1740117135) + websiteDomain + StringResolver.ResolveString(1740138329);
        WebBrowser webBrowser2 = new WebBrowser();
        webBrowser2.Navigate(supportWebsite, true);
    }
    #endregion

    private void OnSynchroniseClick(object sender, System.EventArgs e)
    {
        ConceptData.OpenUrlInBrowser();
    }


    #region Licensing
    private void OnLicensingClick(object sender, System.EventArgs e)
    {
        WLicensing Licensing = new WLicensing();
        Licensing.gotoLicensingSite(WLicensing.IsDistributorSignupRequest.No);
    }
    #endregion

    #region OnTopListSelectionChanged
    /// <summary>
    /// Ignored while isRefreshing or isBusy is set, so selection changes made by the code itself do
    /// not reset or reload the item details.
    /// </summary>
    private void OnTopListSelectionChanged(object e, System.EventArgs es)
    {
        if (!isRefreshing && !isBusy)
        {
            if (ItemList.SelectedItems.Count == 0)
            {
                ResetItemDetails();
            }
            else
            {
                ShowItemDetails();
            }
            EnableListMenus();

        }
    }
    #endregion

    #region List selection
    private void OnDetailListSelectionChanged(object sender, System.EventArgs e)
    {
        EnableDetailMenus();
    }

    private void OnAuxListSelectionChanged(object sender, System.EventArgs e)
    {
        EnableAuxMenus();
    }

    private void OnSecondaryListSelectionChanged(object sender, System.EventArgs e)
    {
        EnableSecondaryMenus();
    }

    /// <summary>
    /// Despite its name, this handler only re-enables the entry-list menus.
    /// </summary>
    private void OnReloadClick(object sender, System.EventArgs e)
    {
        EnableEntryMenus();
    }
    #endregion

    private void OnOpenDocumentationClick(object sender, System.EventArgs e)
    {
        string websiteDomain = StringResolver.ResolveString(1740117173);
        Process.Start(StringResolver.ResolveString(1740117135) + websiteDomain + StringResolver.ResolveString(1740137605));
    }

    private void OnOpenForumClick(object sender, System.EventArgs e)
    {
        string websiteDomain = StringResolver.ResolveString(1740117173);
        Process.Start(StringResolver.ResolveString(1740117135) + websiteDomain + StringResolver.ResolveString(1740137666));
    }

    private void OnEntryListSelectionChanged(object sender, System.EventArgs e)
    {
        EnableEntryMenus();
    }

    /// <summary>
    /// Reads the first selected note, so a selection must exist when this fires. Sub-item 4
    /// identifies the detail to open.
    /// </summary>
    private void OnNotesItemDoubleClick(object sender, System.EventArgs e)
    {
        OpenDetailFor(EntryList.SelectedItems[0].SubItems[4].Text);
    }

    /// <summary>
    /// Right-aligns the search box in the filter bar, then places the two labels 10 pixels apart to
    /// its left. For example, with a bar width of 600, box width 150, label widths 40 and 60: box X
    /// is 450, searchBoxLabel X is 400 and searchLabel X is 330.
    /// </summary>
    private void OnFilterBarResize(object sender, System.EventArgs e)
    {
        searchBox.Location = new Point(filterBarPanel.Size.Width - searchBox.Size.Width, searchBox.Location.Y);
        searchBoxLabel.Location = new Point(filterBarPanel.Size.Width - searchBox.Size.Width - searchBoxLabel.Size.Width - 10, searchBoxLabel.Location.Y);
        searchLabel.Location = new Point(searchBoxLabel.Location.X - searchLabel.Size.Width - 10, searchLabel.Location.Y);
    }

    /// <summary>
    /// Columns cannot be narrower than AppTheme.defaultFontSize. The reset raises this event again,
    /// but the width then equals the minimum, so it stops.
    /// </summary>
    private void OnAttachmentColumnResized(object sender, ColumnWidthChangedEventArgs e)
    {
        if (AdjustmentList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            AdjustmentList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }

    private void OnNotesColumnResized(object sender, ColumnWidthChangedEventArgs e)
    {
        if (EntryList.Columns[e.ColumnIndex].Width < AppTheme.defaultFontSize)
        {
            EntryList.Columns[e.ColumnIndex].Width = AppTheme.defaultFontSize;
        }
    }

    private void OnAttachmentItemDoubleClick(object sender, System.EventArgs e)
    {
        OpenDetailFor(AdjustmentList.SelectedItems[0].SubItems[7].Text);
    }

    /// <summary>
    /// Turns otherStatusesMenuItem on before reloading, then selects the first row whose sub-item 6
    /// equals the id. If no row matches, nothing is selected, but the details tab is still shown
    /// and the cursor restored.
    /// </summary>
    private void SelectActivityById(string activityId)
    {
        this.Cursor = Cursors.WaitCursor;
        MainList.SelectedItems.Clear();
        otherStatusesMenuItem.Checked = true;
        ReloadActivities();
        for (int index = 0; index < MainList.Items.Count; index++)
        {
            if (MainList.Items[index].SubItems[6].Text == activityId)
            {
                MainList.Items[index].Selected = true;
                MainList.Items[index].EnsureVisible();
                break;
            }
        }
        WExtensionMethods.WSelectTabPage(detailTabs, detailsTab);
        this.Cursor = Cursors.Default;
    }

    private void OnOpenAttachedActivityClick(object sender, System.EventArgs e)
    {
        SelectActivityById(AdjustmentList.SelectedItems[0].SubItems[7].Text);
    }

    /// <summary>
    /// An attachment with a non-empty sub-item 3 jumps to its activity; otherwise sub-item 7 is
    /// opened as a detail.
    /// </summary>
    private void OnAttachmentDoubleClick(object sender, System.EventArgs e)
    {
        if (AdjustmentList.SelectedItems[0].SubItems[3].Text != string.Empty)
        {
            SelectActivityById(AdjustmentList.SelectedItems[0].SubItems[7].Text);
            return;
        }
        OpenDetailFor(AdjustmentList.SelectedItems[0].SubItems[7].Text);
    }

    private void OnShowAttachmentClick(object sender, System.EventArgs e)
    {
        // default(Defaults.ReportKind) is the enum's zero value. Convert.ToInt32 throws if
        // sub-item 7 is not numeric text.
        ReportFileExporter exporter = new ReportFileExporter(default(Defaults.ReportKind), Convert.ToInt32(AdjustmentList.SelectedItems[0].SubItems[7].Text));
        exporter.OpenTempFile();
    }

    /// <summary>
    /// With no selection all three menu items hide. Otherwise sub-item 3 decides: non-empty shows
    /// open and show, empty shows attach, so the two groups are never visible together.
    /// </summary>
    private void OnAttachmentSelectionChanged(object sender, System.EventArgs e)
    {
        if (AdjustmentList.SelectedItems.Count == 0)
        {
            openActivityMenuItem.Visible = showAttachmentMenuItem.Visible = attachMenuItem.Visible = false;
            return;
        }
        openActivityMenuItem.Visible = showAttachmentMenuItem.Visible = AdjustmentList.SelectedItems[0].SubItems[3].Text != string.Empty;
        attachMenuItem.Visible = AdjustmentList.SelectedItems[0].SubItems[3].Text == string.Empty;
    }

    /// <summary>
    /// Every keystroke reloads the entry list, so the filter follows the text as it is typed.
    /// </summary>
    private void OnNestedTextBoxTextChanged(object sender, System.EventArgs e)
    {
        ReloadEntryItems();
    }

    private void OnClearNoteClick(object sender, System.EventArgs e)
    {
        nestedLabel3.ForeColor = this.ForeColor;
        nestedTextBox.Text = string.Empty;

    }

    /// <summary>
    /// Likewise, each change to the attachment entry text reloads the adjustment list.
    /// </summary>
    private void OnAttachmentEntryBoxTextChanged(object sender, System.EventArgs e)
    {
        ReloadAdjustmentItems();
    }

    private void OnClearAttachmentEntryClick(object sender, System.EventArgs e)
    {
        attachmentStatusLabel.ForeColor = this.ForeColor;
        attachmentEntryBox.Text = string.Empty;
    }

    /// <summary>
    /// isRefreshing stays set while the selection is cleared, so OnTopListSelectionChanged skips
    /// its work. ResetItemDetails is called directly instead, and both tabs are shown only when the
    /// all-items radio is checked.
    /// </summary>
    private void OnResetTabsClick(object sender, System.EventArgs e)
    {
        isRefreshing = true;
        WExtensionMethods.WShowTabPage(detailTabs, nestedTab2, allFilterRadio.Checked);
        WExtensionMethods.WShowTabPage(detailTabs, attachmentsTab, allFilterRadio.Checked);
        WExtensionMethods.WSelectTabPage(detailTabs, detailsTab);
        ItemList.SelectedItems.Clear();
        ResetItemDetails();
        isRefreshing = false;

    }

}
