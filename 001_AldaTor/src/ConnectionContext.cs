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
}
