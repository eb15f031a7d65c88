/*
 * Drives the program's main form through its menus, working its private controls through
 * TestProduct.Private and checking the results in the database through TestProduct.Scalar. A
 * DialogAnswerer held in a using block answers the modal dialogs that a run raises. WhenShown and
 * ClickAndWatchRun poll Application.OpenForms from WinForms timers, whose ticks only run while
 * messages are pumped, either inside a modal ShowDialog loop or through Application.DoEvents in a
 * wait loop. Each fact starts with TestProduct.StartProgram and closes the main form at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AldaTor;
using Xunit;

namespace Tests
{
    public class BatchJobTests
    {
        /// <summary>Runs act on the first shown form of type T, once, from a timer.</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Polling from a timer lets act run while the caller is blocked inside a modal
            // ShowDialog, because the modal loop still dispatches timer ticks. The timer therefore
            // has to be started before the call that opens the form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        // The timer stops before act runs, so a later tick can't run act a second
                        // time while the form is still visible, for example while act's OK click
                        // is still closing it.
                        timer.Stop();
                        act((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Clicks the item, waits while a run's window is open; returns the last text of its running label.</summary>
        static string ClickAndWatchRun(ToolStripMenuItem item)
        {
            string running = null;
            bool open;
            // A 10 ms poll, disposed once the wait below ends, so it stops reading the run
            // window's label after this method returns.
            using (Timer timer = new Timer { Interval = 10 })
            {
                timer.Tick += delegate
                {
                    // Each tick clears open and sets it again only if a ResultWindow is still
                    // among the open forms. The wait loop therefore ends on the first tick after
                    // the run window is gone, and running keeps the label text from the last tick
                    // that saw the window.
                    open = false;
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is ResultWindow)
                        {
                            open = true;
                            running = TestProduct.Private<Label>(form, "lblRunning").Text;
                        }
                    }
                };
                timer.Start();
                item.PerformClick();
                // open is set after the click, so the loop below is entered at least once even if
                // a tick during PerformClick already found no window.
                open = true;
                // Each pass pumps messages, which runs both the run window's work and this timer,
                // then sleeps 20 ms. The wait ends when a tick sees no ResultWindow, or after 30
                // seconds. If no run window ever appears, the first tick clears open and running
                // stays null.
                for (DateTime end = DateTime.Now.AddSeconds(30); open && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                {
                    Application.DoEvents();
                }
            }
            // Stays null when no tick ever found a ResultWindow open.
            return running;
        }

        [Fact]
        public void BatchRunOverTwoSelectedRecordsStoresADocumentForEach()
        {
            // The template is the one the settings row names, beside the program.
            MainForm form = TestProduct.StartProgram();
            // The radio is checked before MainList is read, so the selection below is made over
            // the list that this choice fills.
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            foreach (ListViewItem record in records.Items)
                record.Selected = record.SubItems[6].Text == "1" || record.SubItems[6].Text == "2";
            // OK answers the warning box that the run shows, which Seen records as
            // "MessageBoxForm: Warning Message".
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                // The running label shows the current record's number, not every number so far.
                Assert.Contains(ClickAndWatchRun(TestProduct.Private<ToolStripMenuItem>(form, "recordBatchOpenMenuItem")), new[] { "1", "2" });
                Assert.Contains("MessageBoxForm: Warning Message", answerer.Seen);
            }
            foreach (int id in new[] { 1, 2 })
            {
                // One WHERE clause serves both SELECTs, and the id passed to Scalar fills @p0. A
                // stored document has to exist for both records.
                const string where = " FROM documents WHERE kind = 'Primary' AND filter = 'Open' AND ref_id = @p0";
                Assert.Equal("Reports/Records.rpt", TestProduct.Scalar("SELECT template" + where, id));
                // The stored bytes are read as ASCII to check that they start with the PDF file
                // header.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString((byte[])TestProduct.Scalar("SELECT data" + where, id)));
            }
            form.Close();
        }

        [Fact]
        public void BatchRunWithoutATemplateRunsNothing()
        {
            MainForm form = TestProduct.StartProgram();
            // The record template is emptied before the click. A null from ClickAndWatchRun then
            // shows that no run window was ever open.
            ConceptData.SetRecordTemplate("");
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            TestProduct.Private<ListView>(form, "MainList").Items[0].Selected = true;
            using (new DialogAnswerer(DialogResult.OK))
            {
                // The file dialog's filter is a hidden string, so asking for the template fails.
                Assert.Null(ClickAndWatchRun(TestProduct.Private<ToolStripMenuItem>(form, "recordBatchAllMenuItem")));
            }
            form.Close();
        }

        [Fact]
        public void ReportOfARecordWritesItsLatestDocumentToTheFileItOpens()
        {
            MainForm form = TestProduct.StartProgram();
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListViewItem record = TestProduct.Private<ListView>(form, "MainList").Items[0];
            int id = Convert.ToInt32(record.SubItems[6].Text);
            // ItemUpdater is run before the click so that the record has a Primary document for
            // the latest-document query at the end to find.
            new ItemUpdater(WDatabaseOptions.sqlConAldaTor.ConnectionString, Defaults.ReportKind.Primary, DateTime.Today, id, Defaults.FilterOptions.All).Execute();
            record.Selected = true;
            // The menu item writes the record's document to this fixed name under the temporary
            // location, and the assertion reads the file back from there.
            string file = WTemporaryFileLocation.Location + @"\temporary.pdf";
            // The Win32Exception is caught so that the file check below still runs when opening
            // the written file fails.
            try
            {
                TestProduct.Private<ToolStripMenuItem>(form, "recordDocumentMenuItem").PerformClick();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Process.Start(file) has nothing to open a file with under Mono.
            }
            // ORDER BY document_id DESC LIMIT 1 picks the newest document for the record, whose
            // bytes must match the file exactly.
            Assert.Equal((byte[])TestProduct.Scalar("SELECT data FROM documents WHERE kind = 'Primary' AND ref_id = @p0 ORDER BY document_id DESC LIMIT 1", id), File.ReadAllBytes(file));
            form.Close();
        }

        [Fact]
        public void WorkcentreIsAddedEditedFilteredAndDeleted()
        {
            MainForm form = TestProduct.StartProgram();
            // The list form is shown modelessly and pumped once, so its list view is filled before
            // the starting count is taken.
            RecordListForm list = new RecordListForm(WDatabaseOptions.sqlConAldaTor.ConnectionString);
            list.Show();
            Application.DoEvents();
            ListView view = TestProduct.Private<ListView>(list, "workcentreListView");
            int count = view.Items.Count;

            // WhenShown is armed before the click because the edit dialog blocks PerformClick
            // until it closes. The handler fills the fields and presses OK from inside the
            // dialog's loop.
            WhenShown<RecordEditForm2>(edit =>
            {
                TestProduct.Private<TextBox>(edit, "mtxtCode").Text = "40";
                TestProduct.Private<TextBox>(edit, "mtxtDescription").Text = "Lathe";
                TestProduct.Private<NumericUpDown>(edit, "mnudUnitPrice").Value = 50;
                TestProduct.Private<NumericUpDown>(edit, "mnudPosition").Value = 7;
                TestProduct.Private<Button>(edit, "mcmdOk").PerformClick();
            });
            TestProduct.Private<MenuItem>(list, "addMenuItem").PerformClick();
            // After OK the list has one more row, and the new code 40 is the selected one.
            Assert.Equal(count + 1, view.Items.Count);
            Assert.Equal("40", view.SelectedItems[0].Text);
            // CONCAT_WS joins the three columns with '|'. The numeric columns come back with four
            // decimals, so 50 and 7 read as 50.0000 and 7.0000.
            Assert.Equal("Lathe|50.0000|7.0000", TestProduct.Scalar("SELECT CONCAT_WS('|', description, unit_price, position) FROM workcentres WHERE workcentre_id = 40"));

            // Edit opens on row 40, which is still selected. Only the description changes, and the
            // price and position must come back as they were.
            WhenShown<RecordEditForm2>(edit =>
            {
                TestProduct.Private<TextBox>(edit, "mtxtDescription").Text = "Lathe 2";
                TestProduct.Private<Button>(edit, "mcmdOk").PerformClick();
            });
            TestProduct.Private<MenuItem>(list, "editMenuItem").PerformClick();
            Assert.Equal("Lathe 2|50.0000|7.0000", TestProduct.Scalar("SELECT CONCAT_WS('|', description, unit_price, position) FROM workcentres WHERE workcentre_id = 40"));

            // Lower-case "lathe" still leaves exactly one row in the view, and the deletion below
            // shows that this row is code 40.
            TestProduct.Private<TextBox>(list, "filterTextBox").Text = "lathe";
            Assert.Single(view.Items);
            // The filter left nothing selected, so Edit has nothing to open.
            TestProduct.Private<MenuItem>(list, "editMenuItem").PerformClick();
            view.Items[0].Selected = true;
            // Yes answers the delete confirmation box.
            using (new DialogAnswerer(DialogResult.Yes))
            {
                TestProduct.Private<MenuItem>(list, "deleteMenuItem").PerformClick();
            }
            Assert.Equal(0L, Convert.ToInt64(TestProduct.Scalar("SELECT COUNT(*) FROM workcentres WHERE workcentre_id = 40")));
            // Clearing the filter brings the full list back, and the count equals the start
            // because row 40 was added and then deleted.
            TestProduct.Private<TextBox>(list, "filterTextBox").Text = "";
            Assert.Equal(count, view.Items.Count);
            list.Close();
            form.Close();
        }

        [Fact]
        public void EditingAWorkcentreKeepsItsGroup()
        {
            MainForm form = TestProduct.StartProgram();
            RecordListForm list = new RecordListForm(WDatabaseOptions.sqlConAldaTor.ConnectionString);
            list.Show();
            Application.DoEvents();
            // The same row is read before and after an edit that changes nothing, so any column
            // that the save overwrites shows up as a difference.
            string row = "SELECT CONCAT_WS('|', description, unit_price, sell_price, position) FROM workcentres WHERE workcentre_id = 20";
            object before = TestProduct.Scalar(row);
            foreach (ListViewItem item in TestProduct.Private<ListView>(list, "workcentreListView").Items)
            {
                // Selected is set on every item, so only code 20 ends up selected.
                item.Selected = item.Text == "20";
            }
            // OK is pressed straight away, with the values the edit form loaded left as they are.
            WhenShown<RecordEditForm2>(edit => TestProduct.Private<Button>(edit, "mcmdOk").PerformClick());
            TestProduct.Private<MenuItem>(list, "editMenuItem").PerformClick();
            Assert.Equal(before, TestProduct.Scalar(row));
            list.Close();
            form.Close();
        }

        [Fact]
        public void BatchRunOverNoRecordsEndsAsFinished()
        {
            MainForm form = TestProduct.StartProgram();
            // The run window is built directly with empty id and string lists instead of being
            // reached through the menu.
            ResultWindow run = new ResultWindow(WDatabaseOptions.sqlConAldaTor.ConnectionString, Defaults.ReportKind.Primary, DateTime.Today, Defaults.FilterOptions.Open, new List<int>(), new List<string>());
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                run.Show();
                // Pumps messages until the run window disposes itself or 30 seconds pass, so both
                // its work and the answerer's ticks get to run.
                for (DateTime end = DateTime.Now.AddSeconds(30); !run.IsDisposed && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                {
                    Application.DoEvents();
                }
                // Comparing the whole list shows that exactly one dialog, the warning box,
                // appeared during the run.
                Assert.Equal(new[] { "MessageBoxForm: Warning Message" }, answerer.Seen);
            }
            Assert.True(run.IsDisposed);
            form.Close();
        }

        [Fact]
        public void ReportViewerClosesOnCancelAndTheDocumentWindowKeepsItsLabelInView()
        {
            MainForm form = TestProduct.StartProgram();
            ReportViewerForm viewer = new ReportViewerForm(new CrystalDecisions.CrystalReports.Engine.ReportDocument(), Defaults.ReportKind.Report);
            viewer.Show();
            TestProduct.Private<Button>(viewer, "ButtonClose").PerformClick();
            // The close button has to dispose the viewer, not merely hide it.
            Assert.True(viewer.IsDisposed);

            BlobExportForm document = new BlobExportForm(WDatabaseOptions.sqlConAldaTor.ConnectionString, "1", 1);
            using (new DialogAnswerer(DialogResult.OK))
            {
                // Its query is a hidden string, so loading shows an error box.
                document.Show();
            }
            // The form is shrunk by 100 after it loads so that its layout has to keep the label
            // inside the smaller client area.
            document.Height -= 100;
            Label label = TestProduct.Private<Label>(document, "FLabel");
            // A Bottom of at least Height means the top is at or below zero. A Bottom no larger
            // than ClientSize.Height means the label ends inside the client area, so the whole
            // label is in view vertically.
            Assert.InRange(label.Bottom, label.Height, document.ClientSize.Height);
            document.Close();
            form.Close();
        }
    }
}
