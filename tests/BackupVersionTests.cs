/*
 * These tests drive the running program's WinForms UI by clicking private menu items taken from
 * the form that TestProduct.StartProgram returns. Each menu item opens modal dialogs, and
 * DialogDriver answers them from a timer while the click is still blocked. Database state is set
 * up and checked in two ways: through TestProduct.Scalar, and through a direct SqlConnection made
 * from the "APT" connection string. The version test and the About test share the version_info
 * values; the version test puts back 2000-01-01 and 2024-01-01, which the About test expects.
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
    public class BackupVersionTests
    {
        [Fact]
        public void BackupWritesAFileWhoseRestoreBringsBackADeletedRow()
        {
            MainForm form = TestProduct.StartProgram();
            // The "N" format gives 32 hex digits with no dashes. The backup is expected at path
            // plus ".bak", and that file is removed in the finally block.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                Drive(form, "backupMenuItem", path);
                Assert.True(new FileInfo(path + ".bak").Length > 0);

                // This takes the newest item by its highest id and deletes it. The restore must
                // then bring back exactly one row with that id.
                object id = TestProduct.Scalar("SELECT MAX(item_id) FROM items");
                TestProduct.Scalar("DELETE FROM items WHERE item_id = @p0", id);
                Drive(form, "restoreMenuItem", path);
                Assert.Equal(1L, Convert.ToInt64(TestProduct.Scalar("SELECT COUNT(*) FROM items WHERE item_id = @p0", id)));
            }
            finally
            {
                File.Delete(path + ".bak");
                form.Close();
            }
        }

        [Fact]
        public void VersionCheckTellsASameAnOlderAndANewerDatabaseApart()
        {
            MainForm form = TestProduct.StartProgram();
            try
            {
                // With the minimum at 2000-01-01, a latest version of 2024-01-01 is expected to
                // give 1 and 2023-01-01 to give 0. With both dates in 2025, the test expects -1,
                // an app upgrade and the About dialog.
                Assert.Equal(1, CheckVersions(form, "2000-01-01", "2024-01-01", false).VersionsOK);
                Assert.Equal(0, CheckVersions(form, "2000-01-01", "2023-01-01", false).VersionsOK);
                WVersions newer = CheckVersions(form, "2025-01-01", "2025-06-01", true);
                Assert.Equal(-1, newer.VersionsOK);
                Assert.True(newer.AppUpgradeRequired);
            }
            finally
            {
                // These are the values the About test's "Database version" text is built from.
                SetVersions("2000-01-01", "2024-01-01");
                form.Close();
            }
        }

        [Fact]
        public void TwoMatchingVersionFilesNeedNoUpgrade()
        {
            // A version file compared with itself must count as matching.
            Assert.Equal(1, new WVersions(WDatabaseManagement.VersionFileName, WDatabaseManagement.VersionFileName).VersionsOK);
        }

        [Fact]
        public void AboutShowsTheVersionFileAndTheDatabase()
        {
            MainForm form = TestProduct.StartProgram();
            using (DialogDriver about = new DialogDriver(dialog => dialog.DialogResult = DialogResult.OK))
            {
                TestProduct.Private<ToolStripMenuItem>(form, "aboutMenuItem").PerformClick();
                Assert.Contains("Program version: 1.0.0.0", about.Texts);
                // ToString("d") uses the current culture's short date pattern, so the expected
                // text follows the machine's culture.
                Assert.Contains("Database version: " + new DateTime(2024, 1, 1).ToString("d") + ", latest program: 1.0.0.0", about.Texts);
            }
            form.Close();
        }

        /// <summary>Opens the backup or restore dialog from the menu item, and runs it on path.</summary>
        private static void Drive(MainForm form, string menuItem, string path)
        {
            using (new DialogDriver(dialog =>
            {
                // The backup/restore dialog gets the path, and every other modal dialog is
                // answered Yes.
                if (dialog is frmWDatabaseBackupRestore_Simple)
                {
                    TestProduct.Private<TextBox>(dialog, "edtPath").Text = path;
                    // Posted, so the timer goes on answering the message boxes OK shows.
                    dialog.BeginInvoke((Action)delegate
                    {
                        TestProduct.Private<Button>(dialog, "btnOK").PerformClick();
                        // Setting DialogResult on a modal form closes it, so ShowDialog returns
                        // once OK's handler has finished.
                        dialog.DialogResult = DialogResult.Cancel;
                    });
                }
                else
                    dialog.DialogResult = DialogResult.Yes;
            }))
            {
                // PerformClick blocks inside the modal loop until the dialog closes. The WinForms
                // timer keeps ticking there because its ticks come as window messages.
                TestProduct.Private<ToolStripMenuItem>(form, menuItem).PerformClick();
            }
        }

        /// <summary>Stores the database's versions, runs the menu's version check and tells whether it showed About.</summary>
        private static WVersions CheckVersions(MainForm form, string minimumApp, string latestApp, bool aboutShown)
        {
            SetVersions(minimumApp, latestApp);
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                TestProduct.Private<ToolStripMenuItem>(form, "versionCheckMenuItem").PerformClick();
                // This passes if any dialog name recorded by the answerer starts with "WAbout".
                Assert.Equal(aboutShown, answerer.Seen.Exists(seen => seen.StartsWith("WAbout")));
            }
            return new WVersions(WDatabaseManagement.VersionFileName);
        }

        private static void SetVersions(string minimumApp, string latestApp)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["APT"].ConnectionString))
            {
                connection.Open();
                SqlCommand update = new SqlCommand("UPDATE version_info SET db_minimum_app_version = @minimum, db_latest_app_version = @latest", connection);
                update.Parameters.AddWithValue("@minimum", DateTime.Parse(minimumApp));
                update.Parameters.AddWithValue("@latest", DateTime.Parse(latestApp));
                update.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// While it lives, hands each modal dialog the program shows to answer once, and notes the
        /// texts of its controls first.
        /// </summary>
        private sealed class DialogDriver : IDisposable
        {
            /// <summary>
            /// This is System.Windows.Forms.Timer, so Tick runs on the UI thread that owns the
            /// dialogs.
            /// </summary>
            private readonly Timer timer = new Timer();
            private readonly List<Form> answered = new List<Form>();
            public readonly List<string> Texts = new List<string>();

            public DialogDriver(Action<Form> answer)
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // OpenForms is copied first, since answering a dialog can close it while the
                    // loop is still walking the list.
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        // A dialog answered once is skipped on later ticks while it closes, and
                        // the return means only one dialog is answered per tick.
                        if (form.Modal && form.Visible && !answered.Contains(form))
                        {
                            answered.Add(form);
                            Note(form);
                            answer(form);
                            return;
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// The walk is depth first, so a form's caption comes before the texts of its child
            /// controls.
            /// </summary>
            private void Note(Control control)
            {
                Texts.Add(control.Text);
                foreach (Control child in control.Controls)
                    Note(child);
            }

            public void Dispose()
            {
                // Dialogs shown after this point are no longer answered.
                timer.Dispose();
            }
        }
    }
}
