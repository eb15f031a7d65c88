/*
 * Runs one backup or restore of the database named in the given connection string, from a dialog
 * that shows the database and server, takes a file path and remembers that path in the per-user
 * registry. Both constructors store the product ID, operation and connection string, build the
 * controls and then call PreInitialize, which fills the labels, reloads the last path and sets the
 * safe mode. OK runs btnOK_Click, which checks or asks for confirmation and then calls MakeBackupRestore.
 * That method does the work through WDatabaseBackupRestore and records the outcome in backupResult
 * and backupFileName, which callers read through the properties after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using AldaTor;

namespace AldaTor
{
    public partial class frmWDatabaseBackupRestore_Simple : Form
    {
        /// <summary>
        /// Holds Cancel until a handler assigns it, so closing the window is a cancel; btnOK_Click
        /// and MakeBackupRestore set Error before doing any work, and btnCancel_Click sets Cancel.
        /// </summary>
        protected BackupResultValue backupResult = BackupResultValue.Cancel;
        /// <summary>
        /// Assigned by this form only after a successful run, to the path that was used.
        /// </summary>
        protected string backupFileName;
        /// <summary>
        /// Chooses between the backup and restore branches in PreInitialize and btnOK_Click, and is
        /// passed to WDatabaseBackupRestore.
        /// </summary>
        WDatabaseBackupRestoreOperation.Operation Operation;
        string productID;
        string SQLConString;
        /// <summary>
        /// Built in PreInitialize to read Database and DataSource for the labels and to hand its
        /// ConnectionString to MakeBackupRestore; this form never opens it, and only closes it if
        /// it is found open.
        /// </summary>
        SqlConnection sqlCon;

        /// <summary>
        /// The product ID
        /// </summary>
        public string ProductID;

        /// <summary>
        /// Init the form
        /// </summary>
        /// <param name="ProductID">The product ID</param>
        /// <param name="sqlConString">The SQL connection string</param>
        /// <param name="myIcon">The icon</param>
        public frmWDatabaseBackupRestore_Simple(string ProductID, string sqlConString, Icon myIcon)
        {
            this.productID = ProductID;
            // This constructor always means backup; the other one takes the operation explicitly.
            this.Operation = WDatabaseBackupRestoreOperation.Operation.Backup;

            this.SQLConString = sqlConString;
            // InitializeComponent must run before PreInitialize, which writes to the labels and
            // text box it creates.
            this.InitializeComponent();

            this.Icon = myIcon;

            this.PreInitialize();
        }

        /// <summary>
        /// Init the form
        /// </summary>
        /// <param name="ProductID">The product ID</param>
        /// <param name="parOperation">The database operation (backup or restore?)</param>
        /// <param name="sqlConString">The SQL connection string</param>
        /// <param name="myIcon">The form icon</param>
        public frmWDatabaseBackupRestore_Simple(string ProductID, WDatabaseBackupRestoreOperation.Operation parOperation, string sqlConString, Icon myIcon)
        {
            this.productID = ProductID;
            this.Operation = parOperation;

            this.SQLConString = sqlConString;
            this.InitializeComponent();

            this.Icon = myIcon;

            this.PreInitialize();
        }

        /// <summary>
        /// The result code for the database backup/restore operation
        /// </summary>
        public BackupResultValue BackupResult
        {
            get
            {
                return this.backupResult;
            }
            set
            {
                this.backupResult = value;
            }
        }

        /// <summary>
        /// Return the backup filename
        /// </summary>
        public string BackupFileName
        {
            get
            {
                return this.backupFileName;
            }
            set
            {
                this.backupFileName = value;
            }

        }
        private void PreInitialize()
        {
            this.sqlCon = new SqlConnection(SQLConString);

            // edtDatabase shows the database name and edtServer the data source; for "Data
            // Source=(local)\MSSQL;Initial Catalog=AldaTor2008" they show "AldaTor2008" and
            // "(local)\MSSQL".
            edtDatabase.Text = sqlCon.Database;
            edtServer.Text = sqlCon.DataSource;

            // result screen
            if (this.Operation == WDatabaseBackupRestoreOperation.Operation.Backup)
            {
                this.Text = "Database backup to file";
                ecPath.Text = "Save as";
                lblBusyIndicator.Text = "Backing up database...";
            }
            else
            {
                this.Text = "Database restore from backup";
                ecPath.Text = "Restore from";
                lblBusyIndicator.Text = "Restoring from saved backup...";
            }

            // Same key that MakeBackupRestore writes after a success, one per organisation name
            // under the product's user hive.
            var myRegistry = new WRegistry(WRegistry.Hive.User, productID, DBRegistryEntry.RegKeyOrganisations + @"\" + WDatabaseOptions.OrganisationName);
            // Any exception is swallowed. A path assigned before it stays; otherwise the path keeps
            // the designer default, empty. A stored unsafe mode gives way to the safe one below.
            try
            {
                edtPath.Text = myRegistry.GetData("DatabaseBackupFilename").ToString();
                rdoBtnDestroyBackupWithoutWarning.Checked = System.Convert.ToBoolean(myRegistry.GetData("DatabaseBackupSafety"));
            }
            catch
            { }
            // Never allow actual backup without confirmation!
            rdoBtnSafety.Visible = rdoBtnDestroyBackupWithoutWarning.Visible = false;
            rdoBtnSafety.Checked = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is recorded before Close so the caller can tell a cancel from a failed
            // attempt.
            backupResult = BackupResultValue.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            WLog.Step("OK pressed, perform backup / restore");
            // Assume failure; only a successful MakeBackupRestore turns this into OK.
            this.backupResult = BackupResultValue.Error;
            if (this.Operation == WDatabaseBackupRestoreOperation.Operation.Backup)
            {
                var connectionContext = new ConnectionContext();
                // A backup runs only if ConnectionContext.IsOperationPossible accepts the path and
                // mode. In safe mode it also receives WDatabaseOptions.sqlConAldaTor; in unsafe
                // mode it receives null.
                if (connectionContext.IsOperationPossible(edtPath.Text, rdoBtnDestroyBackupWithoutWarning.Checked, ConnectionContext.BackupSourceKind.ServicesServer, ConnectionContext.BackupFlag.None, ConnectionContext.BackupOption.None, "Backup database",
                    rdoBtnDestroyBackupWithoutWarning.Checked == false ? WDatabaseOptions.sqlConAldaTor : null))
                {
                    this.backupResult = MakeBackupRestore(rdoBtnDestroyBackupWithoutWarning.Checked);
                }
            }
            else //restore?
            {
                var connectionContext = new ConnectionContext();
                // A restore overwrites the current database, so it needs an explicit Yes. The
                // default button is No, so pressing Enter declines.
                DialogResult result = TopMostMessageBox.Show("If you now press yes, you will never be able to recover your current database!\nAre you sure you want to restore the database from a backup file and overwrite the current database?", "Restore database backup", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    this.backupResult = MakeBackupRestore(rdoBtnDestroyBackupWithoutWarning.Checked);
                }
            }

            // The dialog closes only on success. After an error or a declined confirmation it
            // stays open, so the user can change the path and retry.
            if (this.backupResult == BackupResultValue.OK)
            {
                this.Close();
            }
            WLog.Step("Backup/restore done");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Both operations use an open-file dialog; a backup may name a file that does not exist
            // yet. The chosen name replaces the path only when the user confirms, and
            // RestoreDirectory puts the working directory back afterwards.
            OpenFileDialog browseDlg = new OpenFileDialog();
            browseDlg.Title = "Where do you want to save the compressed backup file of the database?";
            browseDlg.InitialDirectory = string.Empty;
            browseDlg.Filter = "AldaTor backup (*.bak)|*.bak|All files (*.*)|*.*";
            browseDlg.FilterIndex = 0;
            browseDlg.RestoreDirectory = true;
            browseDlg.CheckFileExists = this.Operation != WDatabaseBackupRestoreOperation.Operation.Backup;

            if (browseDlg.ShowDialog() == DialogResult.OK)
            {
                edtPath.Text = browseDlg.FileName;
            }
            browseDlg.Dispose();
        }

        /// <summary>
        /// Does the work synchronously on the UI thread. It shows the busy label, runs
        /// WDatabaseBackupRestore with the current path and mode, and on OK saves both to the
        /// registry. It returns the same value it stores in backupResult.
        /// </summary>
        private BackupResultValue MakeBackupRestore(bool startActualDBmove)
        {
            WLog.Step("In MakeBackupRestore");
            var originalCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            lblBusyIndicator.Visible = true;
            // Refresh paints the wait cursor and busy label now, because the blocking call below
            // keeps the form from repainting until it returns.
            this.Refresh();

            backupResult = BackupResultValue.Error;
            // Any result other than OK from BackupRestoreDatabase leaves backupResult at Error,
            // with no message shown here.
            var operationResult = WDatabaseBackupRestore.BackupRestoreResult.Error;
            try
            {
                var backupRestore = new WDatabaseBackupRestore(sqlCon.ConnectionString, edtPath.Text, rdoBtnDestroyBackupWithoutWarning.Checked, this.Operation);
                operationResult = backupRestore.BackupRestoreDatabase();
                if (operationResult == WDatabaseBackupRestore.BackupRestoreResult.OK)
                {
                    WLog.Step("Backup / restore done!");
                    //registry write
                    var myRegistry = new WRegistry(WRegistry.Hive.User, productID, DBRegistryEntry.RegKeyOrganisations + @"\" + WDatabaseOptions.OrganisationName);
                    // Saved only after a success, so PreInitialize next time offers the last path
                    // that worked.
                    myRegistry.WriteData("DatabaseBackupFilename", this.edtPath.Text);
                    myRegistry.WriteData("DatabaseBackupSafety", rdoBtnDestroyBackupWithoutWarning.Checked);
                    this.backupFileName = edtPath.Text;
                    lblBusyIndicator.Visible = spinner.Visible = false;
                    backupResult = BackupResultValue.OK;
                    WLog.Step("Backup / restore settings saved");
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and shown through WError, and the result stays Error.
                AldaTor.WLog.Step("Exception 1: " + ex.Message);
                if (sqlCon.State == ConnectionState.Open) sqlCon.Close();
                lblBusyIndicator.Visible = spinner.Visible = false;
                this.Cursor = originalCursor;
                WError.Show(System.Environment.StackTrace, ex, 1000);
            }
            finally
            {
                // Runs on every exit, so the cursor and busy label are restored whether the
                // operation succeeded, failed or threw.
                WLog.Step("Exception 0: start progress cleanup");
                if (sqlCon.State == ConnectionState.Open) sqlCon.Close();
                lblBusyIndicator.Visible = spinner.Visible = false;
                this.Cursor = originalCursor;
                WLog.Step("Exception 1: start progress cleanup - done");
            }
            WLog.Step("Exit MakeBackupRestore with: " + backupResult.ToString());
            return backupResult;
        }

        private void frmWDatabaseBackupRestore_Simple_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only one option can be selected at a time.
        /// </summary>
        private void rdoBtnSafety_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other button raises its handler, which sets this one to the value it
            // already has. CheckedChanged fires only on a change, so the pair settles after one
            // round.
            rdoBtnDestroyBackupWithoutWarning.Checked = !rdoBtnSafety.Checked;
        }
        /// <summary>
        /// Only one option can be selected at a time.
        /// </summary>
       private void rdoBtnDestroyBackupWithoutWarning_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of rdoBtnSafety_CheckedChanged; between them exactly one of the two stays
            // checked.
            rdoBtnSafety.Checked = !rdoBtnDestroyBackupWithoutWarning.Checked;
        }
    }
}
