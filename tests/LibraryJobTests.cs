/*
 * Uses library forms and helpers directly, as a caller would, outside the running program. Dialogs
 * are driven by Answered, which starts a 100 ms timer before opening the dialog. On each tick the
 * timer finds the last visible modal form: the first time it sees a form it applies the answer,
 * and if the same form is still open on a later tick it closes it. Click and Tick look only at a
 * form's direct controls. Facts that read or write user options or registry values call
 * TestProduct.Register first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaTor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's jobs the program never reaches, used the way a caller would.
    /// </summary>
    public class LibraryJobTests
    {
        [Fact]
        public void EulaOffersAcceptAndRejectOrJustOk()
        {
            // The current directory is saved so that finally can restore it. The terms file is
            // written under a fresh directory made current, at the relative path where the EULA
            // form looks for it.
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "eula" + Guid.NewGuid())).FullName;
            Directory.CreateDirectory("TheTemporary");
            File.WriteAllText(Path.Combine("TheTemporary", "WEULA.htm"), "<p>terms</p>");
            try
            {
                // With true the form offers Accept and Reject, and Reject gives No. With false it
                // shows OK, which gives Yes, and Reject stays hidden.
                Assert.Equal(DialogResult.No, Answered(() => new WEULA(true).ShowDialog(), f => Click(f, "Reject")));
                WEULA informOnly = new WEULA(false);
                Assert.Equal(DialogResult.Yes, Answered(() => informOnly.ShowDialog(), f => Click(f, "OK")));
                Assert.False(TestProduct.Private<Button>(informOnly, "btnReject").Visible);
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }

        [Fact]
        public void BackupRestoreChooserFitsItsOperationAndItsButtonsClose()
        {
            // An SqlConnection without a connection string is enough here, since only the
            // chooser's buttons and layout are checked.
            frmWDatabaseBackupRestore restore = new frmWDatabaseBackupRestore(new SqlConnection(), frmWDatabaseBackupRestore.Operation.Restore);
            // OK closes Restore with OK, and Cancel closes Backup with Cancel.
            Assert.Equal(DialogResult.OK, Answered(() => restore.ShowDialog(), f => TestProduct.Private<Button>(f, "cmdOK").PerformClick()));
            frmWDatabaseBackupRestore backup = new frmWDatabaseBackupRestore(new SqlConnection(), frmWDatabaseBackupRestore.Operation.Backup);
            Assert.Equal(DialogResult.Cancel, Answered(() => backup.ShowDialog(), f => TestProduct.Private<Button>(f, "buttonCancel").PerformClick()));

            // Restore shows the second group, so its buttons sit under it.
            Assert.Equal(TestProduct.Private<GroupBox>(restore, "groupWhichBackup").Bottom + 10, TestProduct.Private<Button>(restore, "cmdOK").Top);
            // Backup lays its buttons out under groupLogSource, with the same 10 pixel gap.
            Assert.Equal(TestProduct.Private<GroupBox>(backup, "groupLogSource").Bottom + 10, TestProduct.Private<Button>(backup, "cmdOK").Top);
        }

        [Fact]
        public void CreateEmptyDatabaseDialogShowsItsFieldsAndCancelCloses()
        {
            frmCreateEmptyDB dialog = new frmCreateEmptyDB();
            // Counts the form's top-level controls before it is shown.
            Assert.Equal(8, dialog.Controls.Count);
            Assert.Equal(DialogResult.Cancel, Answered(() => dialog.ShowDialog(), f => TestProduct.Private<Button>(f, "cmdCancel").PerformClick()));
        }

        [Fact]
        public void OptionalMessageBoxReturnsTheButtonAndTheDoNotAskAgainChoice()
        {
            // Discard is added after the constructor's Keep button and comes back with tag 2.
            MessageBoxOptional box = new MessageBoxOptional("Keep the changes?", "Changes", "Keep", MessageBoxOptional.AllowDoNotAskAgain.Yes);
            box.AddButton("Discard");
            // Tick checks the do-not-ask-again box before Discard is clicked, so the result
            // carries DoNotAskAgain.True.
            MessageBoxOptionalDialogResult result = Answered(() => box.Show(), f => { Tick(f); Click(f, "Discard"); });

            Assert.Equal(2, result.ReturnButtonTag);
            Assert.Equal("Discard", result.ReturnButtonText);
            Assert.Equal(MessageBoxOptionalDialogResult.DoNotAskAgain.True, result.doNotAskAgain);

            // Buttons in a column: the check box sits clear of the message and the buttons.
            MessageBoxOptional column = new MessageBoxOptional("Keep the changes?", "Changes", "Keep", MessageBoxOptional.AllowDoNotAskAgain.Yes) { butOrientation = MessageBoxOptional.ButtonOrientation.Vertical, butPositionX = MessageBoxOptional.ButtonPositionX.Right };
            column.AddButton("Discard");
            Answered(() => column.Show(), f => Click(f, "Keep"));
            // Show has already laid the form out by now, so the bounds compared below are final.
            // First throws if the form has no direct check box.
            CheckBox ask = column.Controls.OfType<CheckBox>().First();
            Assert.DoesNotContain(column.Controls.Cast<Control>(), c => c != ask && c.Bounds.IntersectsWith(ask.Bounds));
        }

        [Fact]
        public void VariableTimerTicksAtEachIntervalOfItsListThenStops()
        {
            // Intervals of 50 then 150 ms should give exactly two ticks. The second gap should be
            // about 150 ms, and the 140 to 400 range leaves room for timer delay.
            WVarTimer timer = new WVarTimer(WVarTimer.VarTimItervalUnit.Miliseconds, new List<int> { 50, 150 });
            List<DateTime> ticks = new List<DateTime>();
            timer.Tick += delegate { ticks.Add(DateTime.Now); };
            timer.Start();
            DateTime start = DateTime.Now;
            // Pumps messages for one second, since the timer only ticks through the message loop.
            while (DateTime.Now - start < TimeSpan.FromSeconds(1))
                Application.DoEvents();

            Assert.Equal(2, ticks.Count);
            Assert.InRange((ticks[1] - ticks[0]).TotalMilliseconds, 140, 400);
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void CloseButtonAsksOnlyAboutUnsavedChangesAndHonoursDoNotAskAgain()
        {
            WFinishedButton close = new WFinishedButton();
            int asked = 0;
            // A worked count for asked: with no unsaved changes no dialog opens, so asked stays 0
            // and the result is true. Cancel gives false (asked 1), and Tick then Ok gives true
            // (asked 2). The last call opens no dialog and returns true, so asked stays at 2.
            Assert.True(Answered(() => close.CancelOk(), f => asked++));

            close.WUnsavedChangesExist = true;
            Assert.False(Answered(() => close.CancelOk(), f => { asked++; Click(f, "Cancel"); }));
            Assert.True(Answered(() => close.CancelOk(), f => { asked++; Tick(f); Click(f, "Ok"); }));
            Assert.True(Answered(() => close.CancelOk(), f => { asked++; Click(f, "Cancel"); }));
            Assert.Equal(2, asked);
        }

        [Fact]
        public void ListItemShowsItsCaptionAndKeepsItsValues()
        {
            ComboBox combo = new ComboBox();
            // The third value was never given and reads back as 0.
            combo.Items.Add(new wListItem("Red", 3, 7));
            combo.SelectedIndex = 0;

            // The item's caption is what the combo shows as its text.
            Assert.Equal("Red", combo.Text);
            wListItem item = (wListItem)combo.SelectedItem;
            Assert.Equal(new[] { 3, 7, 0 }, new[] { item.ItemValue, item.ItemValue2, item.ItemValue3 });
        }

        [Fact]
        public void RememberingFormAndControlsSaveWhenTheFormCloses()
        {
            // Registers the product so that the options written below have a place to be stored.
            TestProduct.Register("LibraryJobTests");
            DateTime leapDay = new DateTime(2024, 2, 29, 10, 30, 0);
            // The control names build the option keys checked at the end: "Datesradio Checked",
            // "Datescombo-Selection" and "Dates.Width".
            WForm form = new WForm { Name = "Dates", WRememberSize = true };
            WDateTimePicker picker = new WDateTimePicker { Name = "picker", WRememberDateTime = true };
            WRadioButton radio = new WRadioButton { Name = "radio", WRememberCheckState = true };
            WComboBox combo = new WComboBox { Name = "combo", WRememberSelectedItem = true };
            combo.Items.AddRange(new object[] { "first", "second" });
            form.Controls.AddRange(new Control[] { picker, radio, combo });
            form.Show();
            // Called after Show, with the form's name as the prefix of each control's key.
            picker.InitialiseUserOptions("Dates");
            radio.InitialiseUserOptions("Dates");
            combo.InitialiseUserOptions("Dates");
            picker.Value = leapDay;
            radio.Checked = true;
            combo.SelectedIndex = 1;
            form.Size = new System.Drawing.Size(420, 310);
            // Closing the form is what saves the values, which fresh instances then read back.
            form.Close();

            // A new picker with the same name loads the value saved on close.
            WDateTimePicker again = new WDateTimePicker { Name = "picker", WRememberDateTime = true };
            again.InitialiseUserOptions("Dates");
            Assert.Equal(leapDay, again.Value);
            Assert.True(new WUserOption("Datesradio Checked", WUserOption.Type.Bool).ValBool);
            Assert.Equal(1, new WUserOption("Datescombo-Selection", WUserOption.Type.Int).ValInt);
            Assert.Equal(420, new WUserOption("Dates.Width", WUserOption.Type.Int).ValInt);
        }

        [Fact]
        public void SimpleBackupDialogStaysSafeTakesANewFileAndCountsClosingAsCancel()
        {
            TestProduct.Register("LibraryJobTests");
            // An earlier run left its file and the unsafe mode in the registry.
            WRegistry earlier = new WRegistry(WRegistry.Hive.User, "LibraryJobTests", DBRegistryEntry.RegKeyOrganisations + @"\" + WDatabaseOptions.OrganisationName);
            // The registry is seeded under the organisation key first. The form must still open
            // with rdoBtnDestroyBackupWithoutWarning unchecked despite the stored safety flag.
            earlier.WriteData("DatabaseBackupFilename", "/tmp/earlier.bak");
            earlier.WriteData("DatabaseBackupSafety", true);
            frmWDatabaseBackupRestore_Simple backup = new frmWDatabaseBackupRestore_Simple("LibraryJobTests", WDatabaseBackupRestoreOperation.Operation.Backup, "Data Source=host;Initial Catalog=apt", null);
            Assert.False(TestProduct.Private<RadioButton>(backup, "rdoBtnDestroyBackupWithoutWarning").Checked);

            // Browsing names a backup file that does not exist yet.
            string target = Path.Combine(Path.GetTempPath(), "new" + Guid.NewGuid() + ".bak");
            // typed lets only the first dialog found receive the file name. Answered closes any
            // later modal form on its next tick.
            bool typed = false;
            Answered(() => TestProduct.Call(backup, "btnBrowse_Click", null, EventArgs.Empty), f =>
            {
                if (typed)
                    return;
                typed = true;
                // The file dialog's editable combo (DropDown style) takes the typed file name.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                // Posting the Open click lets it run after this tick handler returns, rather than
                // from inside it.
                f.BeginInvoke((Action)delegate { Click(f, "Open"); });
            });
            // The chosen path reaches edtPath even though the file does not exist yet.
            Assert.Equal(target, TestProduct.Private<TextBox>(backup, "edtPath").Text);

            // Closed by the window's close box, nothing was backed up.
            Answered(() => backup.ShowDialog(), f => f.Close());
            // Closing the form from its close box counts as Cancel.
            Assert.Equal(frmWDatabaseBackupRestore_Simple.BackupResultValue.Cancel, backup.BackupResult);
        }

        [Fact]
        public void HelpContextsAreSavedAndReadBack()
        {
            // Prepares the temporary file location before the contexts are saved.
            WTemporaryFileLocation.CreateLocation();
            wHelpContexts contexts = new wHelpContexts();
            contexts.HelpContexts.Add(new wHelpContext { ID = "/LibraryJobTests", NamedDestination = "Start" });
            Assert.True(contexts.SaveHelpContexts());
            // A fresh instance loads the saved list. The two lines below then remove the test
            // entry and save again, so later runs start without it.
            Assert.Contains(new wHelpContexts().HelpContexts, c => c.ID == "/LibraryJobTests" && c.NamedDestination == "Start");
            contexts.HelpContexts.RemoveAll(c => c.ID == "/LibraryJobTests");
            contexts.SaveHelpContexts();
        }

        [Fact]
        public void SqlClrSwitchIsNotRequiredForAProductWithoutSqlClr()
        {
            TestProduct.Register("LibraryJobTests");
            // Uses the "APT" connection string from the test configuration.
            SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["APT"].ConnectionString);
            Assert.Equal(WDatabaseOptions.EnableSQLExpressInstanceForCLR_Result.IsNotRequired, WDatabaseOptions.EnableSQLExpressInstanceForCLR(connection, WDatabaseOptions.EnableSQLCLRAskConfirmation.Ask));
        }

        [Fact]
        public void ConnectionStringValuesAreFoundByKeyword()
        {
            GetCredentialsFromConnectionString credentials = new GetCredentialsFromConnectionString("Data Source=HOST\\SQLEXPRESS;Initial Catalog=apt; User ID=sa;Password=secret");

            // The lower-case keyword still finds "Data Source". Values are trimmed of the space
            // after the semicolon, as with "User ID".
            Assert.Equal("HOST\\SQLEXPRESS", credentials.Section("data source"));
            Assert.Equal("apt", credentials.Section("Initial Catalog"));
            Assert.Equal("sa", credentials.Section("User ID"));
            // A keyword that is not in the string gives an empty string, not null.
            Assert.Equal("", credentials.Section("Pooling"));
        }

        [Fact]
        public void SqlExpressExitCodesAreDescribed()
        {
            Assert.Equal("Setup completed successfully", new SQLExpressInstallationExitCodes(0).Description);
            Assert.Equal("Reboot required", new SQLExpressInstallationExitCodes(3010).Description);
            // Rule gives the named rule for a code, and Description gives its text.
            Assert.Equal("InvokingProcessElevationNotHonored", new SQLExpressInstallationExitCodes(0x84BE024B).Rule);
            // A code without an entry gets this fallback description.
            Assert.Equal("Unknow Exit Code", new SQLExpressInstallationExitCodes(1).Description);
        }

        /// <summary>
        /// Opens a dialog and, once it shows, does to it what a user would; a dialog that the answer
        /// leaves open is closed on the next tick.
        /// </summary>
        private static T Answered<T>(Func<T> open, Action<Form> answer)
        {
            // The timer starts before open() because open blocks in ShowDialog until the dialog
            // closes. The timer is disposed once open returns.
            using (Timer timer = new Timer { Interval = 100 })
            {
                Form answered = null;
                timer.Tick += delegate
                {
                    // LastOrDefault picks the most recently opened modal form, such as a message
                    // box on top of another dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // If the same form is still open on the next tick, the answer did not close
                    // it, so it is closed here to let open() return.
                    if (dialog != null && dialog == answered)
                    {
                        dialog.Close();
                    }
                    else if (dialog != null)
                    {
                        answered = dialog;
                        answer(dialog);
                    }
                };
                timer.Start();
                return open();
            }
        }

        private static void Click(Form form, string text)
        {
            // First throws if no direct button has this text, and buttons inside containers are
            // not searched.
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        private static void Tick(Form form)
        {
            // Checks the first check box among the form's direct controls.
            form.Controls.OfType<CheckBox>().First().Checked = true;
        }
    }
}
