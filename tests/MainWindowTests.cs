/*
 * Drives the main window through its private handlers and controls, reached by name, and checks
 * what the lists, options and help show afterwards. Each test starts the program itself and closes
 * its form at the end. Modal dialogs raised during a call are answered by a DialogAnswerer held in
 * a using block, or by a WinForms Timer whose ticks keep running inside the dialog's modal loop.
 * MainList columns are read by index: 1 holds the status, 3 a date, 6 the record id, 8 the title,
 * 9 the start and 11 the item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AldaTor;
using APT;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Returns one column's text for every row, in display order; a row with fewer subitems
        /// than the index would throw.
        /// </summary>
        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void FiltersNarrowTheRecordList()
        {
            MainForm form = TestProduct.StartProgram();
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            // Selecting all filters first gives the baseline count that the later steps compare
            // with.
            TestProduct.Call(form, "OnSelectAllFilters", form, EventArgs.Empty);
            int all = records.Items.Count;
            // Status 2 must be present and more than one record shown, so the only-2 filter can be
            // seen to narrow the list.
            Assert.Contains("2", Column(records, 1));
            Assert.True(all > 1);

            // Only status 2, then every status again.
            TestProduct.Call(form, "OnOnlyFilterTwo", form, EventArgs.Empty);
            Assert.NotEmpty(records.Items);
            Assert.All(Column(records, 1), status => Assert.Equal("2", status));
            TestProduct.Call(form, "OnSelectAllFilters", form, EventArgs.Empty);
            // Selecting all filters again must bring back exactly the baseline count.
            Assert.Equal(all, records.Items.Count);

            // The search box keeps the records that hold its text.
            string title = records.Items[0].SubItems[8].Text;
            TestProduct.Private<TextBox>(form, "searchBox").Text = title;
            Assert.All(Column(records, 8), text => Assert.Equal(title, text));
            // Clearing the search restores the full list before the date filters run.
            TestProduct.Private<TextBox>(form, "searchBox").Text = string.Empty;

            // From a day after every start, nothing; until that day, the item's records with a start.
            TestProduct.Private<WDatePickerWithToday>(form, "datePicker").Value = new DateTime(2099, 1, 1);
            TestProduct.Call(form, "OnFilterFromClick", form, EventArgs.Empty);
            ListView items = TestProduct.Private<ListView>(form, "ItemList");
            // Selecting an item applies the chosen date filter; any dialog this raises is answered
            // OK.
            using (new DialogAnswerer(DialogResult.OK))
                items.Items[0].Selected = true;
            Assert.Empty(records.Items);
            TestProduct.Call(form, "OnFilterUntilClick", form, EventArgs.Empty);
            using (new DialogAnswerer(DialogResult.OK))
                items.Items[0].Selected = true;
            Assert.NotEmpty(records.Items);
            // ItemList column 3 holds the same value MainList shows in column 11, so every row
            // left belongs to the selected item.
            Assert.All(Column(records, 11), item => Assert.Equal(items.Items[0].SubItems[3].Text, item));
            Assert.All(Column(records, 9), start => Assert.True(DateTime.Parse(start) < new DateTime(2099, 1, 1)));
            form.Close();
        }

        [Fact]
        public void SortAndColumnWidthAreRememberedAfterARestart()
        {
            MainForm form = TestProduct.StartProgram();
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListViewSortManager sorter = TestProduct.Private<ListViewSortManager>(form, "activityListSorter");
            // The second Sort call on the same column turns the order around; the check below
            // needs descending.
            sorter.Sort(3);
            sorter.Sort(3);
            string[] dates = Column(records, 3);
            Assert.Equal(dates.OrderByDescending(DateTime.Parse).ToArray(), dates);
            // The width is set before Close, so closing must store it for the restarted form to
            // read.
            records.Columns[4].Width = 77;
            form.Close();

            form = TestProduct.StartProgram();
            // Read as WListView, the type that exposes the stored sort column and order.
            WListView again = TestProduct.Private<WListView>(form, "MainList");
            Assert.Equal(3, again.WSortColumn);
            Assert.Equal(SortOrder.Descending, again.WSorting);
            Assert.Equal(77, again.Columns[4].Width);
            form.Close();
        }

        [Fact]
        public void HelpTextToggleIsKept()
        {
            MainForm form = TestProduct.StartProgram();
            // The flag is read before the toggle, so the test works whichever way the option
            // starts.
            bool shown = UserOptionStore.HelpTextOption(UserOptionStore.HelpTextOption()).ValBool;
            TestProduct.Call(form, "OnToggleHelpClick", form, EventArgs.Empty);
            Assert.Equal(!shown, TestProduct.Private<ToolTip>(form, "helpToolTip").Active);

            // Reloading the options from the database shows the toggle was saved, not only applied
            // to the tooltip.
            UserOptionStore.LoadDatabaseOptions();
            Assert.Equal(!shown, UserOptionStore.HelpTextOption(UserOptionStore.HelpTextOption()).ValBool);
            // A second toggle puts the option back for the tests that follow.
            TestProduct.Call(form, "OnToggleHelpClick", form, EventArgs.Empty);
            form.Close();
        }

        [Fact]
        public void OptionsFormOpensWithTheCompanyIntervalAndSavesIt()
        {
            MainForm form = TestProduct.StartProgram();
            // The options box must open with the interval ConceptData holds.
            int interval = ConceptData.GetExpiryCheckInterval();
            OptionsForm options = new OptionsForm();
            options.Show();
            NumericUpDown box = TestProduct.Private<NumericUpDown>(options, "autoExpireCheckInterval");
            Assert.Equal(interval, box.Value);

            // Adding 2 ensures the saved value differs from the one loaded.
            box.Value = interval + 2;
            TestProduct.Private<WCheckBox>(options, "applyFilter").Checked = true;
            // The handler may raise a confirmation, answered OK.
            using (new DialogAnswerer(DialogResult.OK))
                TestProduct.Call(options, "okButton_Click", options, EventArgs.Empty);
            // The handler is called directly, so the result an OK press would leave is set by hand
            // before closing.
            options.DialogResult = DialogResult.OK;
            options.Close();

            // Reloading makes the next assert read the stored interval, not a cached one.
            ConceptData.TryLoadConcept();
            Assert.Equal(interval + 2, ConceptData.GetExpiryCheckInterval());
            options = new OptionsForm();
            options.Show();
            // A newly built form shows applyFilter checked only if the check was saved.
            Assert.True(TestProduct.Private<WCheckBox>(options, "applyFilter").Checked);
            options.Close();
            form.Close();
        }

        [Fact]
        public void RegisteredHelpContextIsFoundByTheHelpRequest()
        {
            MainForm form = TestProduct.StartProgram();
            TestProduct.Call(form, "OnAddHelpContextClicked", form, EventArgs.Empty);

            // The context the handler registered is found by its key, while a path built from the
            // form's name is not.
            Assert.True(new wHelpContexts().ShowContextualHelp("1740138110"));
            Assert.False(new wHelpContexts().ShowContextualHelp("/" + form.Name));
            form.Close();
        }

        private static string[] SelectedRecords(ListView records)
        {
            // Column 6 holds the record id, so selections are compared by id and survive a reload
            // that replaces the row objects.
            return records.SelectedItems.Cast<ListViewItem>().Select(record => record.SubItems[6].Text).ToArray();
        }

        [Fact]
        public void RefreshTickReloadsTheRecordsAndKeepsEverySelectedOne()
        {
            MainForm form = TestProduct.StartProgram();
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            // Two rows are selected, so keeping more than one selection is tested.
            records.Items[0].Selected = records.Items[1].Selected = true;
            string[] selected = SelectedRecords(records);
            // The old row object is kept; a reload builds new items, so NotSame below proves the
            // tick reloaded.
            ListViewItem before = records.Items[0];

            TestProduct.Call(form, "OnRefreshTimerTick", form, EventArgs.Empty);

            Assert.NotSame(before, records.Items[0]);
            Assert.Equal(2, selected.Length);
            Assert.Equal(selected, SelectedRecords(records));
            form.Close();
        }

        [Fact]
        public void RefreshTickWhileAMessageBoxOrAMenuIsOpenLeavesTheListsAlone()
        {
            MainForm form = TestProduct.StartProgram();
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            records.Items[0].Selected = true;
            ListViewItem before = records.Items[0];
            // The timer keeps ticking inside ConfirmAction's modal loop. At the first tick that
            // finds an open, unanswered modal dialog, it runs the refresh tick while the box is
            // up, then answers Yes so ConfirmAction returns true.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms)
                    {
                        // DialogResult None skips a dialog already answered, so the refresh runs
                        // once.
                        if (dialog.Modal && dialog.Visible && dialog.DialogResult == DialogResult.None)
                        {
                            TestProduct.Call(form, "OnRefreshTimerTick", form, EventArgs.Empty);
                            dialog.DialogResult = DialogResult.Yes;
                            return;
                        }
                    }
                };
                timer.Start();
                Assert.True((bool)TestProduct.Call(form, "ConfirmAction"));
            }
            // The same row object, still selected, means the tick left the list alone while the
            // box was open.
            Assert.Same(before, records.Items[0]);
            Assert.True(before.Selected);

            ContextMenuStrip menu = TestProduct.Private<ContextMenuStrip>(form, "contextMenuB");
            // The context menu is left open over the list while the tick runs.
            menu.Show(records, 10, 10);
            TestProduct.Call(form, "OnRefreshTimerTick", form, EventArgs.Empty);
            Assert.Same(before, records.Items[0]);
            menu.Close();
            form.Close();
        }

        [Fact]
        public void ClickOnTheHistoryWithNothingSelectedHidesItsItemMenus()
        {
            MainForm form = TestProduct.StartProgram();
            // Precondition: nothing is selected in the history list.
            Assert.Empty(TestProduct.Private<ListView>(form, "AdjustmentList").SelectedItems);
            TestProduct.Call(form, "OnAttachmentSelectionChanged", form, EventArgs.Empty);
            // Each of the three item menu entries must be hidden, not just disabled.
            foreach (string item in new[] { "openActivityMenuItem", "showAttachmentMenuItem", "attachMenuItem" })
                Assert.False(TestProduct.Private<ToolStripMenuItem>(form, item).Available);
            form.Close();
        }

        [Fact]
        public void AmountEntryThatFailsToSaveKeepsItsDialogOpen()
        {
            MainForm form = TestProduct.StartProgram();
            using (new DialogAnswerer(DialogResult.OK))
            {
                // The filter change and the item selection may raise dialogs; the answerer replies
                // OK while DoEvents lets their handlers run.
                TestProduct.Private<RadioButton>(form, "allFilterRadio").Checked = true;
                foreach (ListViewItem item in TestProduct.Private<ListView>(form, "ItemList").Items)
                    item.Selected = item.SubItems[3].Text == "1";
                Application.DoEvents();
            }
            // A note longer than the column fails the save; the shortened note then saves.
            string[] notes = { new string('n', 1100), "Short note" };
            // presses counts the notes entered; pressing stops later ticks from filling again
            // before the posted click has run.
            int presses = 0;
            bool pressing = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // The last visible modal form in OpenForms is the one on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(dialog => dialog.Modal && dialog.Visible);
                    // Each time a DetailDialog is on top, it gets the next note; after both notes
                    // are used it is left alone.
                    if (top is DetailDialog && !pressing && presses < notes.Length)
                    {
                        TestProduct.Private<NumericUpDown>(top, "numericUpDownAmount").Value = 580m;
                        TestProduct.Private<TextBox>(top, "textBoxNotes").Text = notes[presses++];
                        pressing = true;
                        // BeginInvoke posts the click, so this tick returns before the click opens
                        // its own modal error box, which a later tick then sees.
                        top.BeginInvoke((Action)delegate { TestProduct.Private<Button>(top, "buttonOk").PerformClick(); pressing = false; });
                    }
                    else if (top != null && !(top is DetailDialog) && top.DialogResult == DialogResult.None)
                    {
                        top.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                TestProduct.Call(form, "OnAddEntryClicked", form, EventArgs.Empty);
            }
            // Two presses means the dialog stayed open after the failed save.
            Assert.Equal(2, presses);
            // Exactly one row with the short note: the long note saved nothing.
            Assert.Equal(1L, Convert.ToInt64(TestProduct.Scalar("SELECT COUNT(*) FROM amount_entries WHERE item_id = 1 AND notes = @p0", notes[1])));
            form.Close();
        }
    }
}
