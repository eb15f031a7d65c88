/*
 * What a caller of the library writes: it opens each of the library's dialogs and calls each of its
 * other jobs once, printing what comes back. A timer answers each dialog a moment after it is shown,
 * as a user would, so the example runs unattended.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AldaTor;

namespace LibraryJobs
{
    static class Program
    {
        /// <summary>
        /// Counts the dialogs that Answer's timer found and answered; the second close check
        /// compares it before and after to tell whether a question was asked again.
        /// </summary>
        static int dialogsShown;

        /// <summary>
        /// Windows Forms modal dialogs need the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The EULA is read from TheTemporary\WEULA.htm under the current folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            WProductID product = new WProductID(0, 1, "LibraryJobs", "1.0.0.0", 30, "", "", "");
            WProduct.ProductIDs = new List<WProductID> { product };
            WDatabaseOptions.OrganisationName = "Example";

            Print("D4 EULA", Answer(() => new WEULA(true).ShowDialog(), f => Click(f, "Accept")));
            // Captions of these two dialogs are hidden texts, so their buttons show numbers.
            Print("D7 backup/restore chooser", Answer(() => new frmWDatabaseBackupRestore(new SqlConnection(), frmWDatabaseBackupRestore.Operation.Restore).ShowDialog(), f => Click(f, "-933353596")));
            Print("D8 create empty database", Answer(() => new frmCreateEmptyDB().ShowDialog(), f => Click(f, "-933300727")));
            Print("D13 help window", Answer(() => new WHelp().ShowDialog(), f => f.Close()));

            MessageBoxOptional box = new MessageBoxOptional("Keep the changes?", "D10", "Keep", MessageBoxOptional.AllowDoNotAskAgain.Yes);
            box.AddButton("Discard");
            // Ticks the dialog's first check box before clicking Discard, so the printed
            // doNotAskAgain shows what comes back when that box is set.
            MessageBoxOptionalDialogResult answer = Answer(() => box.Show(), f => { Tick(f); Click(f, "Discard"); });
            Print("D10 message box", answer.ReturnButtonTag + " " + answer.ReturnButtonText + ", do not ask again: " + answer.doNotAskAgain);

            WVarTimer timer = new WVarTimer(WVarTimer.VarTimItervalUnit.Miliseconds, new List<int> { 300, 600 });
            DateTime start = DateTime.Now;
            string ticks = string.Empty;
            // Elapsed time is measured from start, which is taken just before Start, so each entry
            // is that tick's offset in milliseconds.
            timer.Tick += delegate { ticks += " " + (int)(DateTime.Now - start).TotalMilliseconds + " ms"; };
            timer.Start();
            // Main never calls Application.Run, so this loop pumps messages for two seconds;
            // without it the timer's ticks would never be delivered.
            while (DateTime.Now - start < TimeSpan.FromSeconds(2))
            {
                Application.DoEvents();
            }
            Print("C8 variable timer", "ticks after" + ticks + ", still running: " + timer.Enabled);

            WFinishedButton close = new WFinishedButton();
            close.WUnsavedChangesExist = true;
            // This first close ticks the dialog's check box; the second close below does not, and
            // the dialogsShown count shows whether the question came back.
            Print("C9 close with unsaved changes", Answer(() => close.CancelOk(), f => { Tick(f); Click(f, "Ok"); }));
            int before = dialogsShown;
            // Answer disposes its timer when CancelOk returns, so if no dialog opens the count
            // stays the same and this prints false.
            Print("C9 close again", Answer(() => close.CancelOk(), f => Click(f, "Ok")) + ", asked again: " + (dialogsShown > before));

            wListItem item = new wListItem("Red", 3, 7);
            ComboBox combo = new ComboBox();
            combo.Items.Add(item);
            Print("C10 list item", combo.GetItemText(combo.Items[0]) + " " + item.ItemValue + " " + item.ItemValue2);

            // The first call sets 29 February 2024 and shows the form, so the picker with
            // WRememberDateTime set can keep that date; the second call passes null and shows
            // nothing.
            Print("C6 date picker shown", Answer(() => ShowPicker(new DateTime(2024, 2, 29)), f => f.Close()));
            Print("C6 date picker remembers", ShowPicker(null).ToShortDateString());

            // The port comes from SQLSTANDIN_PORT and falls back to 14330 when that variable is
            // not set.
            string connection = "Server=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330") + ";Database=apt;User Id=sa;Password=apt";
            Print("S4 SQL CLR (not used)", WDatabaseOptions.EnableSQLExpressInstanceForCLR(new SqlConnection(connection), WDatabaseOptions.EnableSQLCLRAskConfirmation.CheckOnly));
            product.UsesSQLCLR = true;
            // Setting DialogResult on a modal form closes it, so this answers whatever dialog the
            // check opens without looking for a button.
            Print("S4 SQL CLR (used)", Answer(() => WDatabaseOptions.EnableSQLExpressInstanceForCLR(new SqlConnection(connection), WDatabaseOptions.EnableSQLCLRAskConfirmation.CheckOnly), f => f.DialogResult = DialogResult.OK));

            WCrypt crypt = new WCrypt();
            string secret = crypt.Encryption("Jo Bloggs", WCrypt.CryptoOperation.Encrypt, "pass phrase");
            Print("S8 encryption", secret + " -> " + crypt.Encryption(secret, WCrypt.CryptoOperation.Decrypt, "pass phrase"));
            GetCredentialsFromConnectionString credentials = new GetCredentialsFromConnectionString(connection);
            Print("S13 connection-string values", credentials.Section("Server") + " / " + credentials.Section("Database") + " / " + credentials.Section("User Id"));
            Print("S14 install prerequisites", new WInstallPrerequisites().InstallPrerequisites(false));
            SQLExpressInstallationExitCodes exit = new SQLExpressInstallationExitCodes(3010);
            Print("S15 SQL Express exit code 3010", exit.Description + " " + exit.Rule);
        }

        /// <summary>Shows a form with a picker that remembers its date, sets date when given, returns its value.</summary>
        static DateTime ShowPicker(DateTime? date)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it, and the picker with it.
            using (Form form = new Form { Text = "C6 remembered date" })
            {
                WDateTimePicker picker = new WDateTimePicker { Name = "picker", WRememberDateTime = true };
                form.Controls.Add(picker);
                picker.InitialiseUserOptions(form.Text);
                // Without a date the form is never shown, and the value returned is whatever
                // InitialiseUserOptions left in the picker.
                if (date.HasValue)
                {
                    picker.Value = date.Value;
                    form.ShowDialog();
                }
                return picker.Value;
            }
        }

        /// <summary>Opens a dialog; a timer answers it 1.5 s after it is shown.</summary>
        static T Answer<T>(Func<T> open, Action<Form> answer)
        {
            // A Windows Forms timer ticks on this thread, inside the modal loop that open()
            // starts, so the callback can reach the dialog. The timer checks every 1.5 s until one
            // is visible.
            Timer timer = new Timer { Interval = 1500 };
            timer.Tick += delegate
            {
                // LastOrDefault takes the most recently opened visible modal form, the one that is
                // now blocking open().
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    // The timer is stopped before answering, so the same dialog is not answered
                    // twice.
                    timer.Stop();
                    dialogsShown++;
                    Console.WriteLine("  shown: " + dialog.GetType().Name + " \"" + dialog.Text + "\"");
                    answer(dialog);
                }
            };
            timer.Start();
            try
            {
                return open();
            }
            finally
            {
                // The finally block disposes the timer even when open() throws or returns without
                // showing any dialog.
                timer.Dispose();
            }
        }

        static void Click(Form form, string text)
        {
            // Only the form's direct controls are searched, for a button whose text matches
            // exactly; First throws if there is none.
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static void Tick(Form form)
        {
            // Only the form's direct controls are searched, and the first check box found is set;
            // First throws if the form has none.
            form.Controls.OfType<CheckBox>().First().Checked = true;
        }

        static void Print(string job, object result)
        {
            Console.WriteLine(job + ": " + result);
        }
    }
}
