/*
 * Exercises add, edit and delete for records, their detail entries, task lines, workcentres,
 * secondary entries and amount entries, each through the main window's handlers called by
 * reflection. Drive runs a WinForms timer while the opener runs. It fills the expected dialog once
 * it shows and presses its button through a posted click. It answers every other modal dialog and
 * returns their titles, so tests can assert that no message appeared. Results are checked both as
 * the stored row, read as one pipe-joined CONCAT_WS string, and as the values the dialog shows
 * when opened again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaTor;
using APT;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs J13-J16 and J20-J32: records and their entries, driven through the main window's own
    /// handlers and dialogs, read back from the database and by opening the dialog again.
    /// </summary>
    public class RecordJobTests
    {
        private static T Get<T>(object owner, string name)
        {
            return TestProduct.Private<T>(owner, name);
        }

        /// <summary>Runs a handler of the form as its menu item or list would.</summary>
        private static void Call(object owner, string method)
        {
            // Looks up an instance method, public or not; a handler with two parameters gets the
            // owner as sender and EventArgs.Empty, and any other method gets no arguments.
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            info.Invoke(owner, info.GetParameters().Length == 2 ? new object[] { owner, EventArgs.Empty } : new object[0]);
        }

        private static decimal Number(string sql, params object[] values)
        {
            // Converting to decimal lets counts and numeric columns be compared with literals such
            // as 0m, whatever type the driver returns.
            return Convert.ToDecimal(TestProduct.Scalar(sql, values));
        }

        /// <summary>Shows the tab a list lies on, as a user clicks it before using the list.</summary>
        private static ListView Show(MainForm form, string list)
        {
            ListView view = Get<ListView>(form, list);
            // Walks up the parents and selects every TabPage met in its TabControl, so a list on
            // nested tabs is fully shown.
            for (Control control = view; control != null; control = control.Parent)
            {
                if (control is TabPage)
                {
                    ((TabControl)control.Parent).SelectedTab = (TabPage)control;
                }
            }
            // DoEvents lets the tab-change handlers fill the list before it is read.
            Application.DoEvents();
            return view;
        }

        /// <summary>Selects the one row of a main-window list whose column holds the text.</summary>
        private static void Select(MainForm form, string list, int column, object text)
        {
            ListView view = Show(form, list);
            foreach (ListViewItem row in view.Items)
            {
                // Every row's selection is set, so earlier selections are cleared; comparing with
                // ToString lets an int id such as 3 match the text "3".
                row.Selected = row.SubItems[column].Text == text.ToString();
            }
            Application.DoEvents();
            // Exactly one row must match; none or two fails here.
            Assert.Single(view.SelectedItems);
        }

        private static bool Shows(MainForm form, string list, int column, object text)
        {
            // Reads the list as it is, without showing its tab.
            foreach (ListViewItem row in Get<ListView>(form, list).Items)
            {
                if (row.SubItems[column].Text == text.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens a dialog of type T through open; once it shows, fill sets its controls and returns the
        /// button then pressed. Every other modal dialog (confirmations, error boxes) is answered with
        /// answer and noted in the list returned. A dialog T still open 2 s after that (and after the
        /// last dialog it raised) is closed with Abort and noted as "T stayed open".
        /// </summary>
        private static List<string> Drive<T>(Action open, Func<T, Button> fill, DialogResult answer = DialogResult.Yes) where T : Form
        {
            // seen collects the other dialogs met; filled turns true once T has been filled;
            // waited counts ticks after that.
            List<string> seen = new List<string>();
            bool filled = false;
            int waited = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Twenty ticks of 100 ms make the 2 s limit; waited is reset whenever
                        // another dialog is answered, so the clock restarts after each box T
                        // raised.
                        if (form is T && filled && form.Visible && ++waited == 20)
                        {
                            seen.Add(typeof(T).Name + " stayed open");
                            // Abort ends T's ShowDialog, so open can return and the test can go
                            // on.
                            form.DialogResult = DialogResult.Abort;
                            break;
                        }
                        // Skips hidden, modeless and already answered forms, and the T already
                        // filled, so each dialog is handled once.
                        if (!form.Visible || !form.Modal || form.DialogResult != DialogResult.None || (form is T && filled))
                        {
                            continue;
                        }
                        if (form is T)
                        {
                            filled = true;
                            Button button = fill((T)form);
                            // The click is posted, so the tick ends before the button's handlers
                            // open further modal boxes that later ticks must answer.
                            form.BeginInvoke((Action)button.PerformClick);
                        }
                        else
                        {
                            seen.Add(form.GetType().Name + ": " + form.Text);
                            waited = 0;
                            // answer defaults to Yes; tests that meet error boxes pass OK.
                            form.DialogResult = answer;
                        }
                        // One form is handled per tick.
                        break;
                    }
                };
                timer.Start();
                // open blocks in a modal loop while the timer ticks; the timer is disposed only
                // after open returns.
                open();
            }
            // Fails if a T dialog never appeared.
            Assert.True(filled);
            return seen;
        }

        private static MainForm StartShowingRecord(int recordId)
        {
            MainForm form = TestProduct.StartProgram();
            // This menu item and ShowAll together let records of any status, such as the 4, 5 and
            // 7 inserted below, appear in MainList.
            Get<ToolStripMenuItem>(form, "otherStatusesMenuItem").Checked = true;
            Get<RadioButton>(form, "ShowAllRadio").Checked = true;
            Select(form, "MainList", 6, recordId);
            return form;
        }

        /// <summary>The list's mode that shows one item's amount entries and history.</summary>
        private static MainForm StartShowingItem(int itemId)
        {
            MainForm form = TestProduct.StartProgram();
            // Checking the filter radio and selecting an item may raise dialogs, which are
            // answered OK.
            using (new DialogAnswerer(DialogResult.OK))
            {
                Get<RadioButton>(form, "allFilterRadio").Checked = true;
                Select(form, "ItemList", 3, itemId);
            }
            return form;
        }

        private static int InsertRecord(string title, int status)
        {
            // Adds a record to item 3 with its status in the interface column and test_id 900 +
            // status, e.g. 905 for status 5; LAST_INSERT_ID in the same batch returns the new id.
            return Convert.ToInt32(TestProduct.Scalar("INSERT INTO records (item_id, test_id, class_name, title, notes, claim_message, interface) VALUES (3, @p0, 'Check', @p1, 'n', 'c', @p2); SELECT LAST_INSERT_ID();", 900 + status, title, status));
        }

        [Fact]
        public void AddRecordBehindTheLicenceGate()
        {
            // Removes the stored licence, then a committed install starts a fresh grace, so the
            // add below is allowed.
            new ProductRegistration();
            new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, "License");
            new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, string.Empty).DeleteSubKeyTree("License");
            ProductInstaller installer = new ProductInstaller();
            Hashtable state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
            MainForm form = TestProduct.StartProgram();
            Get<RadioButton>(form, "ShowAllRadio").Checked = true;
            // Selecting item 3 makes the new record belong to it.
            Select(form, "ItemList", 3, 3);

            List<string> seen = Drive<RecordEditForm>(() => Call(form, "AddLicensedItem"), dialog =>
            {
                Get<TextBox>(dialog, "textBoxNotes").Text = "Calibration";
                Get<TextBox>(dialog, "textBoxTitle").Text = "Calibrate test rig";
                Get<TextBox>(dialog, "textBoxClass").Text = "Rig drifts";
                Get<CheckBox>(dialog, "checkBoxClaim").Checked = true;
                Get<TextBox>(dialog, "textBoxClaimMessage").Text = "Claimed by QA";
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            });
            // No message box may appear while adding.
            Assert.Empty(seen);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT record_id FROM records WHERE item_id = 3 AND title = 'Calibrate test rig'"));
            // The text typed in textBoxNotes is expected in class_name, and the text in
            // textBoxClass in notes; interface is 1.
            Assert.Equal("Calibration|Rig drifts|Claimed by QA|1", TestProduct.Scalar("SELECT CONCAT_WS('|', class_name, notes, claim_message, interface) FROM records WHERE record_id = @p0", id));
            Assert.True(Shows(form, "MainList", 8, "Calibrate test rig"));

            string shown = null;
            Select(form, "MainList", 6, id);
            Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                shown = ShownRecord(dialog);
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            });
            // The reopened dialog shows each box as it was typed, the date-limit radio checked, 1
            // day and ignore unchecked.
            Assert.Equal("Calibration|Calibrate test rig|Rig drifts|Claimed by QA|True|1|False", shown);
            // A new record is stored with 0 and 1 as its inactive-day bounds and not ignored.
            Assert.Equal("Calibration|Calibrate test rig|Rig drifts|Claimed by QA|0|1|0", TestProduct.Scalar(StoredRecord, id));
            form.Close();
        }

        private static string ShownRecord(RecordEditForm dialog)
        {
            // Order: notes box, title, class box, claim message, date-limit radio, day count,
            // ignore box; booleans print as True or False.
            return string.Join("|", Get<TextBox>(dialog, "textBoxNotes").Text, Get<TextBox>(dialog, "textBoxTitle").Text, Get<TextBox>(dialog, "textBoxClass").Text, Get<TextBox>(dialog, "textBoxClaimMessage").Text,
                Get<RadioButton>(dialog, "radioButtonDateLimitForActive").Checked, Get<NumericUpDown>(dialog, "numericUpDownNDaysInactive").Value, Get<CheckBox>(dialog, "checkBoxIgnore").Checked);
        }

        /// <summary>
        /// CONCAT_WS drops NULL values but keeps empty strings, so an empty claim message still
        /// leaves its pair of pipes.
        /// </summary>
        private const string StoredRecord = "SELECT CONCAT_WS('|', class_name, title, notes, claim_message, min_days_inactive, max_days_inactive, is_ignored) FROM records WHERE record_id = @p0";

        /// <summary>
        /// J14: the fields not edited stay as they were (three of them rotated before), and the
        /// date-limit choice comes back chosen (it always reverted to the timeout).
        /// </summary>
        [Fact]
        public void EditRecord()
        {
            MainForm form = StartShowingRecord(2);
            string shown = null;
            Assert.Empty(Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                shown = ShownRecord(dialog);
                Get<TextBox>(dialog, "textBoxTitle").Text = "Replace paint booth fan";
                // PerformClick checks the radio and runs its handlers as a real click would.
                Get<RadioButton>(dialog, "radioButtonDateLimitForActive").PerformClick();
                Get<NumericUpDown>(dialog, "numericUpDownNDaysInactive").Value = 20;
                Get<CheckBox>(dialog, "checkBoxIgnore").Checked = true;
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            }));
            // The fixture values of record 2 as the dialog first shows them.
            Assert.Equal("Repair|Fix paint booth fan|Fan noisy||True|1|False", shown);
            // The new day count lands in max_days_inactive and the ignore box in is_ignored.
            Assert.Equal("Repair|Replace paint booth fan|Fan noisy||0|20|1", TestProduct.Scalar(StoredRecord, 2));
            // The detail box showing the new title proves the main window refreshed after the
            // save.
            Assert.Equal("Replace paint booth fan", Get<TextBox>(form, "detailTextBox").Text);

            Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                shown = ShownRecord(dialog);
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            });
            // Opening again shows the radio, 20 days and ignore as saved.
            Assert.Equal("Repair|Replace paint booth fan|Fan noisy||True|20|True", shown);
            Assert.Equal("Repair|Replace paint booth fan|Fan noisy||0|20|1", TestProduct.Scalar(StoredRecord, 2));
            form.Close();
        }

        /// <summary>
        /// A record keeps its stored status when saved, the status saved is what the dialog reports,
        /// and a locked record (status 7) opens with its fields locked instead of an error.
        /// </summary>
        [Fact]
        public void EditingKeepsTheStatusAndOpensALockedRecord()
        {
            // Fresh records give ids no other test uses.
            int five = InsertRecord("Status five", 5);
            int seven = InsertRecord("Status seven", 7);
            MainForm form = StartShowingRecord(five);
            RecordEditForm edited = null;
            Assert.Empty(Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                edited = dialog;
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            }));
            // The stored status stays 5 after a save with no edits.
            Assert.Equal(5m, Number("SELECT interface FROM records WHERE record_id = @p0", five));
            // SavedStatusId must equal the stored status.
            Assert.Equal(5, edited.SavedStatusId);

            bool titleEnabled = true;
            Select(form, "MainList", 6, seven);
            // Empty means no error box appeared while opening the locked record.
            Assert.Empty(Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                titleEnabled = Get<TextBox>(dialog, "textBoxTitle").Enabled;
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            }));
            Assert.False(titleEnabled);
            // Neither the status nor the title of the locked record changed.
            Assert.Equal(7m, Number("SELECT interface FROM records WHERE record_id = @p0", seven));
            Assert.Equal("Status seven", TestProduct.Scalar("SELECT title FROM records WHERE record_id = @p0", seven));
            form.Close();
        }

        /// <summary>
        /// A record needs its title (the class box was checked instead). Answering the workflow-page
        /// question of a status-4 record with Cancel keeps the dialog and its edits open, and with No
        /// closes it unsaved; both closed it as saved (OK), saving nothing.
        /// </summary>
        [Fact]
        public void EditRecordNeedsATitleAndStaysOpenWhenTheWorkflowQuestionIsDeclined()
        {
            int four = InsertRecord("Status four", 4);
            int one = InsertRecord("Status one", 1);
            MainForm form = StartShowingRecord(four);
            List<DialogResult> results = new List<DialogResult>();
            // Each pass answers the question raised by the save press with a different reply.
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.No })
            {
                // Opened as EditRecord opens it, to see the result it returns.
                RecordEditForm edit = new RecordEditForm(false, WDatabaseOptions.sqlConAldaTor.ConnectionString, four.ToString(), string.Empty, 0m);
                Drive<RecordEditForm>(() => results.Add(edit.ShowDialog()), dialog =>
                {
                    Get<TextBox>(dialog, "textBoxTitle").Text = "Status four, renamed";
                    return Get<Button>(dialog, "buttonAboveSaveCancel");
                }, answer);
            }
            // Abort comes from Drive's 2 s limit: after Cancel the dialog stayed open.
            Assert.Equal(DialogResult.Abort, results[0]);
            // After No the dialog closes, but not as saved.
            Assert.NotEqual(DialogResult.OK, results[1]);
            // Neither pass stored the new title.
            Assert.Equal("Status four", TestProduct.Scalar("SELECT title FROM records WHERE record_id = @p0", four));

            Select(form, "MainList", 6, one);
            Assert.Contains("RecordEditForm stayed open", Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                // A title of one space counts as missing: the message is answered OK and the
                // dialog stays open until Drive aborts it.
                Get<TextBox>(dialog, "textBoxTitle").Text = " ";
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            }, DialogResult.OK));
            Assert.Empty(Drive<RecordEditForm>(() => Call(form, "EditSelectedRecord"), dialog =>
            {
                // An empty notes box saves; class_name, seeded as 'Check', becomes empty, and
                // CONCAT_WS keeps the empty string, giving the leading pipe.
                Get<TextBox>(dialog, "textBoxNotes").Text = "";
                return Get<Button>(dialog, "buttonAboveSaveCancel");
            }));
            Assert.Equal("|Status one", TestProduct.Scalar("SELECT CONCAT_WS('|', class_name, title) FROM records WHERE record_id = @p0", one));
            form.Close();
        }

        [Fact]
        public void DeleteRecord()
        {
            MainForm form = StartShowingRecord(3);
            using (new DialogAnswerer(DialogResult.Yes))
            {
                // Yes confirms the deletion.
                Call(form, "DeleteRecord");
            }
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM records WHERE record_id = 3"));
            // The record's detail rows go with it.
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM details WHERE record_id = 3"));
            Assert.False(Shows(form, "MainList", 6, 3));
            form.Close();
        }

        [Fact]
        public void SetStatusThreeOnTheSelectedRecords()
        {
            int first = InsertRecord("First to close", 1);
            int second = InsertRecord("Second to close", 2);
            MainForm form = StartShowingRecord(first);
            foreach (ListViewItem row in Get<ListView>(form, "MainList").Items)
            {
                // Both new records are selected by their id in column 6.
                row.Selected = row.SubItems[6].Text == first.ToString() || row.SubItems[6].Text == second.ToString();
            }
            // This handler sets status 3 on the selected records instead of removing them, as the
            // asserts below show.
            Call(form, "OnDeleteSelectedClick");
            Assert.Equal(2m, Number("SELECT COUNT(*) FROM records WHERE record_id IN (@p0, @p1) AND interface = 3", first, second));
            foreach (ListViewItem row in Get<ListView>(form, "MainList").Items)
            {
                if (row.SubItems[6].Text == first.ToString() || row.SubItems[6].Text == second.ToString())
                {
                    // The list's status column shows 3 for both rows without a reload by the test.
                    Assert.Equal("3", row.SubItems[1].Text);
                }
            }
            form.Close();
        }

        private static string ShownDetail(RecordEditForm3 dialog)
        {
            // yyyy-MM-dd and 0.00 match the text of DATE and ROUND(..., 2), so shown and stored
            // strings compare equal.
            return string.Join("|", Get<DateTimePicker>(dialog, "dtpDate").Value.ToString("yyyy-MM-dd"), Get<NumericUpDown>(dialog, "nudChargesAmount1").Value.ToString("0.00"), Get<NumericUpDown>(dialog, "nudChargesRate1").Value.ToString("0.00"),
                Get<NumericUpDown>(dialog, "nudChargesAmount2").Value.ToString("0.00"), Get<NumericUpDown>(dialog, "nudAdvicesRate1").Value.ToString("0.00"), Get<NumericUpDown>(dialog, "nudBalanceAmount").Value.ToString("0.00"), Get<TextBox>(dialog, "txtNarration").Text);
        }

        /// <summary>
        /// Columns in the order ShownDetail joins the boxes: cash, cash_vat, cheque_vat,
        /// cheque_amount, cash_balance.
        /// </summary>
        private const string StoredDetail = "SELECT CONCAT_WS('|', DATE(entry_date), ROUND(cash, 2), ROUND(cash_vat, 2), ROUND(cheque_vat, 2), ROUND(cheque_amount, 2), ROUND(cash_balance, 2), expenses_narration) FROM details WHERE detail_id = @p0";

        /// <summary>J20, then the entry shown again on the edit path and saved unchanged; its total is above 1000 (the box was cut there).</summary>
        [Fact]
        public void AddDetailEntry()
        {
            MainForm form = StartShowingRecord(1);
            Assert.Empty(Drive<RecordEditForm3>(() => Call(form, "EditRecordDetails"), dialog =>
            {
                Get<DateTimePicker>(dialog, "dtpDate").Value = new DateTime(2024, 5, 2);
                Get<NumericUpDown>(dialog, "nudChargesAmount1").Value = 2000m;
                Get<NumericUpDown>(dialog, "nudChargesRate1").Value = 19m;
                Get<NumericUpDown>(dialog, "nudChargesAmount2").Value = 10m;
                Get<NumericUpDown>(dialog, "nudAdvicesRate1").Value = 7m;
                // The balance is 2000 plus 19 % of 2000: 2000 × 1.19 = 2380.
                Get<NumericUpDown>(dialog, "nudBalanceAmount").Value = 2380m;
                Get<TextBox>(dialog, "txtNarration").Text = "Rollers";
                return Get<Button>(dialog, "btnOk");
            }));
            // The new entry is found by its narration, since its id is not known in advance.
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT detail_id FROM details WHERE record_id = 1 AND expenses_narration = 'Rollers'"));
            Assert.Equal("2024-05-02|2000.00|19.00|10.00|7.00|2380.00|Rollers", TestProduct.Scalar(StoredDetail, id));
            // DetailList column 5 holds the detail id.
            Assert.True(Shows(form, "DetailList", 5, id));

            string shown = null;
            Select(form, "DetailList", 5, id);
            Drive<RecordEditForm3>(() => Call(form, "EditDetailClick"), dialog =>
            {
                shown = ShownDetail(dialog);
                return Get<Button>(dialog, "btnOk");
            });
            Assert.Equal("2024-05-02|2000.00|19.00|10.00|7.00|2380.00|Rollers", shown);
            Assert.Equal("2024-05-02|2000.00|19.00|10.00|7.00|2380.00|Rollers", TestProduct.Scalar(StoredDetail, id));
            form.Close();
        }

        [Fact]
        public void EditDetailEntry()
        {
            MainForm form = StartShowingRecord(2);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT detail_id FROM details WHERE expenses_narration = 'Fan bearing'"));
            Select(form, "DetailList", 5, id);
            string shown = null;
            Assert.Empty(Drive<RecordEditForm3>(() => Call(form, "EditDetailClick"), dialog =>
            {
                shown = ShownDetail(dialog);
                Get<NumericUpDown>(dialog, "nudChargesAmount1").Value = 90m;
                // 90 × 1.19 = 107.1, keeping the balance in step with the 19 % rate.
                Get<NumericUpDown>(dialog, "nudBalanceAmount").Value = 107.1m;
                return Get<Button>(dialog, "btnOk");
            }));
            // The fixture entry as shown: 80 × 1.19 = 95.20 in the balance.
            Assert.Equal("2024-03-12|80.00|19.00|0.00|0.00|95.20|Fan bearing", shown);
            Assert.Equal("2024-03-12|90.00|19.00|0.00|0.00|107.10|Fan bearing", TestProduct.Scalar(StoredDetail, id));
            // Record 2 still has one detail, so the edit updated the entry instead of adding one.
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM details WHERE record_id = 2"));
            form.Close();
        }

        [Fact]
        public void DeleteDetailEntry()
        {
            MainForm form = StartShowingRecord(1);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT detail_id FROM details WHERE expenses_narration = 'Fasteners'"));
            Select(form, "DetailList", 5, id);
            using (new DialogAnswerer(DialogResult.Yes))
            {
                Call(form, "DeleteDetailItem");
            }
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM details WHERE detail_id = @p0", id));
            Assert.False(Shows(form, "DetailList", 5, id));
            form.Close();
        }

        private static string ShownLine(RecordListForm dialog)
        {
            ListView list = Get<ListView>(dialog, "workcentreListView");
            // The first part is empty when no workcentre row is selected; column 5 holds the
            // workcentre id.
            return string.Join("|", list.SelectedItems.Count > 0 ? list.SelectedItems[0].SubItems[5].Text : "", Get<NumericUpDown>(dialog, "capacityUpDown").Value.ToString("0"), Get<NumericUpDown>(dialog, "rateUpDown").Value.ToString("0.00"), Get<NumericUpDown>(dialog, "idleUpDown").Value.ToString("0.00"));
        }

        /// <summary>
        /// The line's values in the order ShownLine joins them.
        /// </summary>
        private const string StoredLine = "SELECT CONCAT_WS('|', workcentre_id, capacity, ROUND(rate, 2), ROUND(idle, 2)) FROM task_lines WHERE line_id = @p0";

        [Fact]
        public void AddLine()
        {
            MainForm form = StartShowingRecord(2);
            Assert.Empty(Drive<RecordListForm>(() => Call(form, "AddEntryItem"), dialog =>
            {
                foreach (ListViewItem row in Get<ListView>(dialog, "workcentreListView").Items)
                {
                    // Selects workcentre 30 by the id in column 5.
                    row.Selected = row.SubItems[5].Text == "30";
                }
                // Saved once as the view button does, then changed: select updates that line.
                Get<NumericUpDown>(dialog, "capacityUpDown").Value = 2;
                Call(dialog, "SaveSelection");
                Get<NumericUpDown>(dialog, "capacityUpDown").Value = 3;
                Get<NumericUpDown>(dialog, "rateUpDown").Value = 82.5m;
                Get<NumericUpDown>(dialog, "idleUpDown").Value = 11m;
                return Get<Button>(dialog, "selectButton");
            }));
            // The line is found by record and workcentre and must hold the values set after
            // SaveSelection.
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT line_id FROM task_lines WHERE record_id = 2 AND workcentre_id = 30"));
            Assert.Equal("30|3|82.50|11.00", TestProduct.Scalar(StoredLine, id));
            // AuxList column 6 holds the line id.
            Assert.True(Shows(form, "AuxList", 6, id));

            string shown = null;
            Select(form, "AuxList", 6, id);
            Drive<RecordListForm>(() => Call(form, "OnEditLineClicked"), dialog =>
            {
                shown = ShownLine(dialog);
                return Get<Button>(dialog, "selectButton");
            });
            Assert.Equal("30|3|82.50|11.00", shown);
            Assert.Equal("30|3|82.50|11.00", TestProduct.Scalar(StoredLine, id));
            form.Close();
        }

        /// <summary>J24 on a line list sorted the other way: the dialog gets the chosen line's rate and idle.</summary>
        [Fact]
        public void EditLineOfASortedList()
        {
            MainForm form = StartShowingRecord(1);
            // Sorting column 0 descending makes the line for workcentre 30 the first row, as
            // checked next, so its position differs from the data order.
            Get<ListViewSortManager>(form, "secondListSorter").Sort(0, System.Windows.Forms.SortOrder.Descending);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT line_id FROM task_lines WHERE record_id = 1 AND workcentre_id = 30"));
            Assert.Equal(id.ToString(), Get<ListView>(form, "AuxList").Items[0].SubItems[6].Text);
            Select(form, "AuxList", 6, id);
            string shown = null;
            Assert.Empty(Drive<RecordListForm>(() => Call(form, "OnEditLineClicked"), dialog =>
            {
                shown = ShownLine(dialog);
                Get<NumericUpDown>(dialog, "capacityUpDown").Value = 5;
                Get<NumericUpDown>(dialog, "rateUpDown").Value = 85m;
                return Get<Button>(dialog, "selectButton");
            }));
            // The fixture values of the chosen line: capacity 2, rate 80, idle 12.
            Assert.Equal("30|2|80.00|12.00", shown);
            // Idle, left alone, stays 12 while capacity and rate take the new values.
            Assert.Equal("30|5|85.00|12.00", TestProduct.Scalar(StoredLine, id));
            form.Close();
        }

        [Fact]
        public void DeleteLine()
        {
            MainForm form = StartShowingRecord(2);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT line_id FROM task_lines WHERE record_id = 2 AND workcentre_id = 20"));
            Select(form, "AuxList", 6, id);
            using (new DialogAnswerer(DialogResult.Yes))
            {
                Call(form, "DeleteAuxItem");
            }
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM task_lines WHERE line_id = @p0", id));
            Assert.False(Shows(form, "AuxList", 6, id));
            form.Close();
        }

        /// <summary>
        /// sell_price is read unrounded; only unit price and position are rounded.
        /// </summary>
        private const string StoredWorkcentre = "SELECT CONCAT_WS('|', ROUND(unit_price, 2), sell_price, ROUND(position, 2)) FROM workcentres WHERE workcentre_id = @p0";

        /// <summary>
        /// J34/J35: a workcentre's unit price and position load into and save from the boxes so named
        /// (the unit price typed was lost, and the position changed with it); an add that fails, its
        /// code taken, leaves the dialog open.
        /// </summary>
        [Fact]
        public void WorkcentreUnitPriceAndPosition()
        {
            MainForm form = TestProduct.StartProgram();
            // The list form is opened modeless, so its menu items can be clicked while the test
            // keeps control.
            RecordListForm list = new RecordListForm(WDatabaseOptions.sqlConAldaTor.ConnectionString);
            list.Show();
            Application.DoEvents();
            foreach (ListViewItem item in Get<ListView>(list, "workcentreListView").Items)
            {
                // Selects the row whose first column reads "20".
                item.Selected = item.Text == "20";
            }
            string shown = null;
            Assert.Empty(Drive<RecordEditForm2>(() => Get<MenuItem>(list, "editMenuItem").PerformClick(), dialog =>
            {
                shown = Get<NumericUpDown>(dialog, "mnudUnitPrice").Value.ToString("0.00") + "|" + Get<NumericUpDown>(dialog, "mnudPosition").Value.ToString("0.00");
                Get<NumericUpDown>(dialog, "mnudUnitPrice").Value = 65m;
                return Get<Button>(dialog, "mcmdOk");
            }));
            // Fixture values of workcentre 20: unit price 60, position 8.
            Assert.Equal("60.00|8.00", shown);
            // The sell price stays 2 when only the unit price changes.
            Assert.Equal("65.00|2|8.00", TestProduct.Scalar(StoredWorkcentre, 20));

            // Both passes add code 41: the first succeeds, the second fails because the code is
            // taken, so the dialog stays open and Drive aborts it; the count of stayed-open
            // entries equals the pass index, 0 then 1.
            for (int add = 0; add < 2; add++)
            {
                List<string> seen = Drive<RecordEditForm2>(() => Get<MenuItem>(list, "addMenuItem").PerformClick(), dialog =>
                {
                    Get<TextBox>(dialog, "mtxtCode").Text = "41";
                    Get<NumericUpDown>(dialog, "mnudUnitPrice").Value = 50m;
                    Get<NumericUpDown>(dialog, "mnudPosition").Value = 4m;
                    return Get<Button>(dialog, "mcmdOk");
                }, DialogResult.OK);
                Assert.Equal(add, seen.Count(text => text == "RecordEditForm2 stayed open"));
            }
            // The first add's values are stored, with sell price 0.
            Assert.Equal("50.00|0|4.00", TestProduct.Scalar(StoredWorkcentre, 41));
            list.Close();
            form.Close();
        }

        private static string ShownSecondary(EntryEditorForm dialog)
        {
            // Order: date, staffel, menge, bemerkung, datei, matching the stored columns
            // referenzdatum, menge, bark_clathrate, notiz, bauteil_id.
            return string.Join("|", Get<DateTimePicker>(dialog, "referenzdatumDateTimePicker1").Value.ToString("yyyy-MM-dd"), Get<NumericUpDown>(dialog, "staffelNumericUpDown").Value.ToString("0.00"),
                Get<NumericUpDown>(dialog, "mengeNumericUpDown").Value.ToString("0.00"), Get<TextBox>(dialog, "bemerkungTextBox").Text, Get<TextBox>(dialog, "dateiTextBox").Text);
        }

        private const string StoredSecondary = "SELECT CONCAT_WS('|', DATE(referenzdatum), ROUND(menge, 2), ROUND(bark_clathrate, 2), notiz, bauteil_id) FROM secondary_entries WHERE entry_id = @p0";

        [Fact]
        public void AddSecondaryEntry()
        {
            MainForm form = StartShowingRecord(1);
            // This handler opens the editor for a new secondary entry of the selected record.
            Assert.Empty(Drive<EntryEditorForm>(() => Call(form, "OnEditRecordClicked"), dialog =>
            {
                Get<DateTimePicker>(dialog, "referenzdatumDateTimePicker1").Value = new DateTime(2024, 5, 3);
                Get<NumericUpDown>(dialog, "staffelNumericUpDown").Value = 40m;
                Get<NumericUpDown>(dialog, "mengeNumericUpDown").Value = 2.5m;
                Get<TextBox>(dialog, "bemerkungTextBox").Text = "Rollers delivered";
                Get<TextBox>(dialog, "dateiTextBox").Text = "R-5";
                return Get<Button>(dialog, "uebernehmenButton");
            }));
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM secondary_entries WHERE record_id = 1 AND notiz = 'Rollers delivered'"));
            Assert.Equal("2024-05-03|40.00|2.50|Rollers delivered|R-5", TestProduct.Scalar(StoredSecondary, id));
            // SecondaryList column 3 holds the entry id.
            Assert.True(Shows(form, "SecondaryList", 3, id));

            string shown = null;
            Select(form, "SecondaryList", 3, id);
            Drive<EntryEditorForm>(() => Call(form, "OnAdjustmentEditClicked"), dialog =>
            {
                shown = ShownSecondary(dialog);
                return Get<Button>(dialog, "uebernehmenButton");
            });
            Assert.Equal("2024-05-03|40.00|2.50|Rollers delivered|R-5", shown);
            Assert.Equal("2024-05-03|40.00|2.50|Rollers delivered|R-5", TestProduct.Scalar(StoredSecondary, id));
            form.Close();
        }

        [Fact]
        public void EditSecondaryEntry()
        {
            MainForm form = StartShowingRecord(2);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM secondary_entries WHERE notiz = 'Bearing delivered'"));
            Select(form, "SecondaryList", 3, id);
            string shown = null;
            Assert.Empty(Drive<EntryEditorForm>(() => Call(form, "OnAdjustmentEditClicked"), dialog =>
            {
                shown = ShownSecondary(dialog);
                Get<NumericUpDown>(dialog, "staffelNumericUpDown").Value = 65m;
                Get<TextBox>(dialog, "bemerkungTextBox").Text = "Bearing replaced";
                return Get<Button>(dialog, "uebernehmenButton");
            }));
            Assert.Equal("2024-03-15|60.00|0.00|Bearing delivered|F-7", shown);
            Assert.Equal("2024-03-15|65.00|0.00|Bearing replaced|F-7", TestProduct.Scalar(StoredSecondary, id));
            // Column 2 shows the note, so the list was refreshed with the new text.
            Assert.True(Shows(form, "SecondaryList", 2, "Bearing replaced"));
            form.Close();
        }

        [Fact]
        public void DeleteSecondaryEntry()
        {
            MainForm form = StartShowingRecord(1);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM secondary_entries WHERE notiz = 'Belt delivered'"));
            Select(form, "SecondaryList", 3, id);
            using (new DialogAnswerer(DialogResult.Yes))
            {
                // Yes confirms the deletion.
                Call(form, "OnDeleteAdjustmentClicked");
            }
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM secondary_entries WHERE entry_id = @p0", id));
            Assert.False(Shows(form, "SecondaryList", 3, id));
            form.Close();
        }

        /// <summary>
        /// amount holds the net value and markup_rate the rate used to turn it into the gross
        /// shown.
        /// </summary>
        private const string StoredAmount = "SELECT CONCAT_WS('|', DATE(entry_date), ROUND(amount, 2), ROUND(markup_rate, 2), notes) FROM amount_entries WHERE entry_id = @p0";

        /// <summary>
        /// J29: the item is not net, so the amount entered is gross at the company rate (16 %): the
        /// database holds it net and the dialog shows it gross again.
        /// </summary>
        [Fact]
        public void AddAmountEntry()
        {
            MainForm form = StartShowingItem(1);
            Drive<DetailDialog>(() => Call(form, "OnAddEntryClicked"), dialog =>
            {
                Get<DateTimePicker>(dialog, "dateTimePickerDate").Value = new DateTime(2024, 5, 4);
                // At 16 %, 580 gross is 580 / 1.16 = 500 net, the value the database must hold.
                Get<NumericUpDown>(dialog, "numericUpDownAmount").Value = 580m;
                Get<TextBox>(dialog, "textBoxNotes").Text = "Spring allocation";
                return Get<Button>(dialog, "buttonOk");
            }, DialogResult.OK);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM amount_entries WHERE item_id = 1 AND notes = 'Spring allocation'"));
            Assert.Equal("2024-05-04|500.00|16.00|Spring allocation", TestProduct.Scalar(StoredAmount, id));
            // EntryList column 4 holds the entry id.
            Assert.True(Shows(form, "EntryList", 4, id));

            string shown = null;
            Select(form, "EntryList", 4, id);
            Drive<DetailDialog>(() => Call(form, "OnAttachmentOpenClicked"), dialog =>
            {
                shown = Get<NumericUpDown>(dialog, "numericUpDownAmount").Value.ToString("0.00") + "|" + Get<TextBox>(dialog, "textBoxNotes").Text;
                return Get<Button>(dialog, "buttonOk");
            }, DialogResult.OK);
            // 500 × 1.16 = 580 again when shown.
            Assert.Equal("580.00|Spring allocation", shown);
            Assert.Equal("2024-05-04|500.00|16.00|Spring allocation", TestProduct.Scalar(StoredAmount, id));
            form.Close();
        }

        /// <summary>J30: a stored 5000 at 19 % shows as 5950 gross; 6545 gross is saved as 5500.</summary>
        [Fact]
        public void EditAmountEntry()
        {
            MainForm form = StartShowingItem(1);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM amount_entries WHERE notes = 'Initial allocation'"));
            Select(form, "EntryList", 4, id);
            string shown = null;
            Drive<DetailDialog>(() => Call(form, "OnAttachmentOpenClicked"), dialog =>
            {
                shown = Get<NumericUpDown>(dialog, "numericUpDownAmount").Value.ToString("0.00");
                // At the entry's 19 %, 6545 / 1.19 = 5500 is what must be stored.
                Get<NumericUpDown>(dialog, "numericUpDownAmount").Value = 6545m;
                Get<TextBox>(dialog, "textBoxNotes").Text = "Initial allocation, revised";
                return Get<Button>(dialog, "buttonOk");
            }, DialogResult.OK);
            Assert.Equal("5950.00", shown);
            // The entry date and its 19 % rate stay as stored; only the amount and note change.
            Assert.Equal("2024-01-15|5500.00|19.00|Initial allocation, revised", TestProduct.Scalar(StoredAmount, id));
            form.Close();
        }

        [Fact]
        public void DeleteAmountEntry()
        {
            // Item 2 holds the entry to delete.
            MainForm form = StartShowingItem(2);
            int id = Convert.ToInt32(TestProduct.Scalar("SELECT entry_id FROM amount_entries WHERE notes = 'Yearly allocation'"));
            Select(form, "EntryList", 4, id);
            using (new DialogAnswerer(DialogResult.Yes))
            {
                // Yes confirms the deletion.
                Call(form, "OnDeleteAttachmentClicked");
            }
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM amount_entries WHERE entry_id = @p0", id));
            Assert.False(Shows(form, "EntryList", 4, id));
            form.Close();
        }

        /// <summary>
        /// J32. The history list cannot fill here (its start date is a hidden string), so the row
        /// it would show for record 1 (number, total in column 3, id in column 7) is put in by hand.
        /// </summary>
        [Fact]
        public void JumpFromAHistoryRowToItsRecord()
        {
            MainForm form = StartShowingItem(1);
            // The added row carries record id 1 in column 7, the column the handler reads.
            Show(form, "AdjustmentList").Items.Add(new ListViewItem(new[] { "01/02/2024", "1", "30/06/2024", "1000", "", "-1000", "Replace conveyor belt", "1" }));
            Select(form, "AdjustmentList", 7, 1);
            // The handler must select record 1 in MainList, switch to the details tab and fill its
            // detail list.
            Call(form, "OnOpenAttachedActivityClick");
            ListView records = Get<ListView>(form, "MainList");
            Assert.Equal("1", records.SelectedItems[0].SubItems[6].Text);
            Assert.Same(Get<TabPage>(form, "detailsTab"), Get<TabControl>(form, "detailTabs").SelectedTab);
            Assert.NotEmpty(Get<ListView>(form, "DetailList").Items);
            form.Close();
        }
    }
}
