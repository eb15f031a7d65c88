/*
 * Groups one database session's state: server, database, credentials, file name, settings, report
 * and display options, connection string and SqlConnection, all left at defaults by the
 * constructor.
 */
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Data.SqlClient;

internal sealed class ConnectionContext
{
    private string serverName;
    private string databaseName;
    private ConnectionSettings connectionSettings;
    private string userName;
    private string password;
    private string fileName;
    private ReportOptions reportOptions;
    private DisplayOptions displayOptions;
    private string connectionString;
    private SqlConnection connection;

    public ConnectionContext()
    {
    }

    public enum BackupSourceKind { ServicesServer, LocalFile }
    public enum BackupFlag { None, Overwrite }
    public enum BackupOption { None, Compress }

    /// <summary>
    /// Whether a backup can be written to path: it needs a file name in an existing folder and, when
    /// a connection is given, a database that answers. Tells the user why not under caption.
    /// </summary>
    public bool IsOperationPossible(string path, bool unsafeMode, BackupSourceKind sourceKind, BackupFlag flag, BackupOption option, string caption, SqlConnection connection)
    {
        fileName = path;
        string reason = null;
        if (string.IsNullOrEmpty(System.IO.Path.GetFileName(path)) || !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))))
            reason = "Please choose a backup file in an existing folder.";
        else if (connection != null)
        {
            try
            {
                connection.Open();
            }
            catch (SqlException ex)
            {
                reason = ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        if (reason != null)
            AldaTor.TopMostMessageBox.Show(reason, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        return reason == null;
    }
}

internal sealed class ConnectionSettings
{
}

internal sealed class ReportOptions
{
}

internal sealed class DisplayOptions
{
}
