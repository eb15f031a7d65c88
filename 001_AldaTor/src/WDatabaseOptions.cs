/*
 * Keeps one shared static SQL Server connection and the checks built around it. The
 * BuildConnectionString and BuildSQLConnection overloads join fixed fragments with server,
 * database, authentication, credential and pooling values. With BecomesMain.Yes they also copy the
 * result onto sqlConAldaTor, so a build must come before SqlConAldaTorOpen or
 * DoDBConnectionOK can use that connection. DoDBConnectionOK opens the shared connection, can
 * register a session through a stored procedure that fills SessionID, and always closes it again.
 * EnableSQLExpressInstanceForCLR reads a server setting through a caller-supplied connection and
 * may change it. It then stops and restarts the matching SQL Server service through a
 * ServiceController.
 */
using System;
using System.Windows.Forms;
using System.Web.Services.Protocols;

using System.Data.SqlClient;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using System.Data;
using System.Timers;

namespace AldaTor
{
    public partial class WDatabaseOptions
    {
        #region Declarations
        /// <summary>
        /// Holds 0 until DoDBConnectionOK runs with session registration on; it then takes the
        /// stored procedure's return value, and a later failure leaves the old value in place.
        /// </summary>
        public static Int32 SessionID; // OVERALL APPLICATION PURPOSE - Unique ID
        /// <summary>
        /// Nothing in this class assigns it; WDateTimePicker loads remembered values only when this
        /// is non-null and not blank.
        /// </summary>
        public static String OrganisationName;
        #endregion Declarations

        public WDatabaseOptions()
        {
            // The instance is not kept, so any effect of this constructor comes from what
            // DBRegistryEntry's constructor does.
            DBRegistryEntry DBRegEntry = new DBRegistryEntry();
        }

        public WDatabaseOptions(String PassedOrganisationName)
        {
            DBRegistryEntry DBRegEntry = new DBRegistryEntry(PassedOrganisationName);
        }

        public static Boolean GetSessionID = true;
        /// <summary>
        /// Registry value name that DBSetupWizardHasRun reads and DoDBConnectionOK writes under the
        /// product's per-user key.
        /// </summary>
        public static string RegVal_DBSetupWizardHasRun = StringTable.bm(-933314187);
        public static Int32 wDebugMode = 0;
        /// <summary>
        /// Starts with no connection string; BuildConnectionString with BecomesMain.Yes supplies
        /// one, and the open, close and session helpers all act on this single object.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection sqlConAldaTor = new System.Data.SqlClient.SqlConnection();
        public static String ShortcutArgument = String.Empty;

        // Used to store whether or not the connection has been confirmed
        public static Boolean ConnectionConfirmed = false;

        #region Database Connection
        public static Boolean SqlConAldaTorOpen()
        {
            return SqlConAldaTorOpen(true);
        }


        /// <summary>
        /// Opens only from the Closed state; any other state returns true without touching the
        /// connection. Only SqlException is caught, so other exceptions from Open reach the caller.
        /// </summary>
        public static Boolean SqlConAldaTorOpen(Boolean ShowError)
        {
            Boolean Success = false;

            if (sqlConAldaTor.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    // Open Connection
                    sqlConAldaTor.Open();
                    ConnectionConfirmed = true;
                    Success = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // ConnectionConfirmed is reset only on this path, so a failure with ShowError
                    // false leaves its earlier value unchanged.
                    if (ShowError == true)
                    {
                        ConnectionConfirmed = false;
                        TopMostMessageBox.Show(StringTable.bm(-933311852), StringTable.bm(-933317988), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // If the source object is already Open, that's ok as well
                Success = true;
            }

            return Success;


        }

        /// <summary>
        /// Closes only an Open connection, so a repeat call on a closed one does nothing.
        /// </summary>
        public static void SqlConAldaTorClose()
        {
            if (sqlConAldaTor.State == System.Data.ConnectionState.Open )
            {
                sqlConAldaTor.Close();
            }
        }


        /// <summary>
        /// Builds a Connection String from the arguments passed
        /// </summary>
        public static String BuildConnectionString(String ServerName, String DatabaseName, Boolean WindowsAuthentication, String UserID, String Password)
        {
            // Uses pooling true and BecomesMain.Yes, so the result also replaces the shared
            // connection's string.
            return BuildConnectionString(ServerName, DatabaseName, WindowsAuthentication, UserID, Password, true, BecomesMain.Yes);
        }


        /// <summary>
        /// Builds a Connection String from the arguments passed
        /// </summary>
        public static String BuildConnectionString(String ServerName, String DatabaseName, Boolean WindowsAuthentication, String UserID, String Password, Boolean Pooling)
        {
            // Takes the pooling flag from the caller, but still uses BecomesMain.Yes and so
            // overwrites the shared connection's string.
            return BuildConnectionString(ServerName, DatabaseName, WindowsAuthentication, UserID, Password, Pooling, BecomesMain.Yes);
        }

        /// <summary>
        /// Pooling follows parBecomesMain: Yes gives pooling true and also sets the shared string,
        /// while No gives pooling false and leaves the shared connection alone. The returned
        /// connection is a separate, unopened object either way.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection BuildSQLConnection(String ServerName, String DatabaseName, Boolean WindowsAuthentication, String UserID, String Password, BecomesMain parBecomesMain)
        {
            return new System.Data.SqlClient.SqlConnection(BuildConnectionString(ServerName, DatabaseName, WindowsAuthentication, UserID, Password, parBecomesMain == BecomesMain.Yes, parBecomesMain));
        }


        /// <summary>
        /// Returns a new, unopened connection; with BecomesMain.Yes the shared connection gets the
        /// same string but stays a separate object.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection BuildSQLConnection(String ServerName, String DatabaseName, Boolean WindowsAuthentication, String UserID, String Password, Boolean Pooling, BecomesMain parBecomesMain)
        {
            return new System.Data.SqlClient.SqlConnection(BuildConnectionString(ServerName, DatabaseName, WindowsAuthentication, UserID, Password, Pooling, parBecomesMain));
        }


        /// <summary>
        /// The values are joined in a fixed order: server, database, WindowsAuthentication, user,
        /// password, pooling. The Booleans are written as "True" or "False"; the user and password
        /// go through QuotedValue.
        /// </summary>
        public static String BuildConnectionString(String ServerName, String DatabaseName, Boolean WindowsAuthentication, String UserID, String Password, Boolean Pooling, BecomesMain parBecomesMain)
        {
            System.Data.SqlClient.SqlConnection tempConnect = new System.Data.SqlClient.SqlConnection();

            // Assigning to a throwaway SqlConnection makes ADO.NET parse the string, so a
            // malformed result throws ArgumentException here, before the shared connection is
            // changed.
            tempConnect.ConnectionString = StringTable.bm(-933312182) + ServerName + StringTable.bm(-933312168) + DatabaseName +
            StringTable.bm(-933312214) + WindowsAuthentication + StringTable.bm(-933312247) + QuotedValue(UserID) +
            StringTable.bm(-933312252) + QuotedValue(Password) + StringTable.bm(-933312237) + Pooling + StringTable.bm(-933312056);

            // SqlConnection refuses a new ConnectionString while it is open, so sqlConAldaTor
            // must be closed when this runs with Yes.
            if (parBecomesMain == BecomesMain.Yes)
            {
                sqlConAldaTor.ConnectionString = tempConnect.ConnectionString;
            }
            String ConnectionString = tempConnect.ConnectionString;
            tempConnect.Dispose();
            return ConnectionString;
        }

        /// <summary>
        /// Quotes a value the way a connection string builder does, so that a semicolon, equals
        /// sign, quote or outer space in it stays part of the value: "pa;ss" becomes "\"pa;ss\"" and a
        /// double quote inside is doubled. Other values are returned as they are.
        /// </summary>
        private static String QuotedValue(String Value)
        {
            if (Value == null || (Value.IndexOfAny(new char[] { ';', '=', '"', '\'' }) < 0 && Value.Trim() == Value))
                return Value;
            return "\"" + Value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Returns a copy of sqlConn's string with only the database value replaced; neither
        /// sqlConn nor the shared connection is changed.
        /// </summary>
        public static String BuildConnectionString(System.Data.SqlClient.SqlConnection sqlConn, String DatabaseName)
        {
            System.Data.SqlClient.SqlConnection ConnectionTemp = new System.Data.SqlClient.SqlConnection();

            ConnectionTemp.ConnectionString = sqlConn.ConnectionString;

            // Alter the Database entry to be off a different Database
            Int32 DbEntryIndex = ConnectionTemp.ConnectionString.IndexOf(StringTable.bm(-933312083));
            // Each search starts at the previous hit, so the markers must appear in this order. If
            // the first marker is missing, -1 is passed as the start index and IndexOf throws
            // ArgumentOutOfRangeException.
            Int32 DbValueStartIndex = ConnectionTemp.ConnectionString.IndexOf(StringTable.bm(-933312069), DbEntryIndex);
            Int32 DbValueEndIndex = ConnectionTemp.ConnectionString.IndexOf(StringTable.bm(-933312077), DbValueStartIndex);

            // Removes the text strictly between DbValueStartIndex and DbValueEndIndex and puts
            // DatabaseName there. For example, with DbValueStartIndex = 29 and DbValueEndIndex = 36,
            // characters 30 to 35 (six of them) are removed and the name is inserted at 30.
            ConnectionTemp.ConnectionString = ConnectionTemp.ConnectionString.Remove(DbValueStartIndex + 1, DbValueEndIndex - DbValueStartIndex - 1);
            ConnectionTemp.ConnectionString = ConnectionTemp.ConnectionString.Insert(DbValueStartIndex + 1, DatabaseName);

            String TempConString = ConnectionTemp.ConnectionString;
            ConnectionTemp.Dispose();
            return TempConString;
        }
        #endregion Database Connection


        /// <summary>
        /// Returns false when the per-user value is missing or when any exception occurs, including
        /// a failed conversion. Otherwise Convert.ToBoolean decides, so a stored DWORD 1 gives true
        /// and 0 gives false.
        /// </summary>
        public static Boolean DBSetupWizardHasRun()
        {
            Boolean RetVal = true;

            try
            {
                WRegistry LocalRegistry = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, String.Empty);

                object RegEntry = LocalRegistry.GetData(RegVal_DBSetupWizardHasRun); // Must exist

                if (RegEntry == null)
                    RetVal = false;
                else
                    RetVal = Convert.ToBoolean(RegEntry);
            }
            catch
            {
                RetVal = false;
            }
            return RetVal;
        }


        /// <summary>
        /// Stops and/or starts the SQL Server service that belongs to conn's instance, on the
        /// machine named in conn.DataSource.
        /// </summary>
        private static void EnableSQLExpressInstanceForCLR_ControlSQLService(System.Data.SqlClient.SqlConnection conn, SQLServiceActions action)
        {
            string ServerName = conn.DataSource;
            string InstanceName = String.Empty;
            string MachineName = String.Empty;

            // "HOST\INST" gives machine "HOST" and instance "INST". A DataSource with no
            // backslash, such as "HOST", gives machine "." (the local machine for
            // ServiceController) and treats the whole value as the instance name.
            int BackSlashPosition = ServerName.IndexOf("\\");
            if (BackSlashPosition >= 0)
            {
                MachineName = ServerName.Substring(0, BackSlashPosition);
                InstanceName = ServerName.Substring(BackSlashPosition + 1, ServerName.Length - (BackSlashPosition + 1));
            }
            else
            {
                MachineName = ".";
                InstanceName = ServerName;
            }

            System.ServiceProcess.ServiceController myServiceController = new System.ServiceProcess.ServiceController(StringTable.bm(-933312101) + InstanceName + StringTable.bm(-933306004), MachineName);
            // Each wait allows up to 30 s; if the status is not reached by then, WaitForStatus
            // throws System.ServiceProcess.TimeoutException, which the caller must handle.
            TimeSpan Timeout = TimeSpan.FromMilliseconds(30000);

            // Each action looks only for Running or Stopped, so a service in a pending state
            // matches neither check and is only logged.
            switch (action)
            {
                case SQLServiceActions.MakeSureServiceStarted:
                    {
                        // Make sure the service is started
                        if (myServiceController.Status == ServiceControllerStatus.Stopped)
                        {
                            WLog.Step(StringTable.bm(-933312404));
                            myServiceController.Start();
                            myServiceController.WaitForStatus(ServiceControllerStatus.Running, Timeout);
                        }
                        else
                        {
                            WLog.Step(StringTable.bm(-933312449));
                        }
                        }
                    break;
                case SQLServiceActions.Stop:
                    {
                        // Make sure the service is stopped
                        if (myServiceController.Status == ServiceControllerStatus.Running)
                        {
                            WLog.Step(StringTable.bm(-933312313));
                            System.Threading.Thread.Sleep(5000); // Allow it to start up
                            myServiceController.Stop();
                            myServiceController.WaitForStatus(ServiceControllerStatus.Stopped, Timeout);
                        }
                        else
                        {
                            WLog.Step(StringTable.bm(-933312362));
                        }

                    }
                    break;
                case SQLServiceActions.StopThenRestart:
                    {
                        // Make sure the service is stopped
                        if (myServiceController.Status == ServiceControllerStatus.Running)
                        {
                            WLog.Step(StringTable.bm(-933312313));
                            System.Threading.Thread.Sleep(5000); // Allow it to start up
                            myServiceController.Stop();
                            myServiceController.WaitForStatus(ServiceControllerStatus.Stopped, Timeout);
                        }
                        else
                        {
                            WLog.Step(StringTable.bm(-933312362));
                        }

                        // Make sure the service is started
                        if (myServiceController.Status == ServiceControllerStatus.Stopped)
                        {
                            WLog.Step(StringTable.bm(-933312404));
                            myServiceController.Start();
                            myServiceController.WaitForStatus(ServiceControllerStatus.Running, Timeout);
                        }
                        else
                        {
                            WLog.Step(StringTable.bm(-933312449));
                        }
                    }
                    break;
            }
            // Runs after every action. A running service under StopThenRestart therefore costs at
            // least 10 s of sleeping on top of the two waits.
            System.Threading.Thread.Sleep(5000); // Allow it to start up

        }


        /// <summary>
        /// Returns IsNotRequired without touching the server when the product does not use SQL CLR.
        /// Otherwise it reads an int setting through conn, and a value of 1 counts as already
        /// enabled. Any other value may be changed, depending on AskConfirmation, followed by a
        /// service restart. conn is opened and closed around each command and is closed on return,
        /// even if it was open on entry.
        /// </summary>
        public static EnableSQLExpressInstanceForCLR_Result EnableSQLExpressInstanceForCLR(System.Data.SqlClient.SqlConnection conn, EnableSQLCLRAskConfirmation AskConfirmation)
        {
            EnableSQLExpressInstanceForCLR_Result ret = EnableSQLExpressInstanceForCLR_Result.Failed;

            if (WProduct.ProductIDs[0].UsesSQLCLR)
            {
                WLog.Step(StringTable.bm(-933312706));

                try
                {
                    string SQL = string.Empty;

                    SQL += StringTable.bm(-933312604);
                    SQL += StringTable.bm(-933312629);
                    SQL += StringTable.bm(-933312917);
                    SQL += StringTable.bm(-933312951);
                    SQL += StringTable.bm(-933312772);
                    SQL += StringTable.bm(-933313172);
                    SQL += StringTable.bm(-933313235);
                    SQL += StringTable.bm(-933312951);
                    SQL += StringTable.bm(-933313259);


                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SQL, conn);

                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    WLog.Step(StringTable.bm(-933313026));
                    // A null result or a non-int result makes this cast throw; the outer catch
                    // reports the error and the result stays Failed.
                    int ConfigRunningValue = (int)cmd.ExecuteScalar();

                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }

                    if (ConfigRunningValue != 1)
                    {
                        // With CheckOnly the result stays Failed, so callers can tell "not
                        // enabled" apart from IsNotRequired.
                        if (AskConfirmation == EnableSQLCLRAskConfirmation.CheckOnly)
                        {
                            // Do nothing just show the red cross
                        }
                        else
                        {

                            // Starts as OK so that DonTAsk_JustDo goes straight to the change;
                            // only Ask can turn it into Cancel, which leaves the result Failed.
                            DialogResult okToModify = DialogResult.OK;
                            if (AskConfirmation == EnableSQLCLRAskConfirmation.Ask)
                            {
                                // They said ask first
                                okToModify = TopMostMessageBox.Show(StringTable.bm(-933313133) + WProduct.ProductIDs[0].Name + StringTable.bm(-933313472), StringTable.bm(-933317399), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            }

                            if (okToModify == DialogResult.OK)
                            {
                                WLog.Step(StringTable.bm(-933313673));

                                SQL = StringTable.bm(-933313555);

                                // The change gets its own command, so cmd keeps the query for
                                // the read-back after the restart.
                                System.Data.SqlClient.SqlCommand changeCmd = new System.Data.SqlClient.SqlCommand(SQL, conn);

                                if (conn.State == System.Data.ConnectionState.Closed)
                                {
                                    conn.Open();
                                }

                                changeCmd.ExecuteNonQuery();

                                if (conn.State == System.Data.ConnectionState.Open)
                                {
                                    conn.Close();
                                }

                                // Any exception from the restart, or any non-SQL exception from
                                // the reconnect below, lands in this block's catch and gives
                                // RequireReboot instead of Failed.
                                try
                                {
                                    WLog.Step(StringTable.bm(-933313571));
                                    EnableSQLExpressInstanceForCLR_ControlSQLService(conn, SQLServiceActions.StopThenRestart);

                                    try
                                    {
                                        if (conn.State == System.Data.ConnectionState.Closed)
                                        {
                                            conn.Open();
                                        }

                                        // Just in case the SQL Server Database is hasn't quite started up yet
                                        System.Threading.Thread.Sleep(5000);

                                        // Reads the setting back with the query. A SqlException
                                        // here is swallowed, while a null or non-int scalar throws
                                        // past that catch and ends as RequireReboot.
                                        ConfigRunningValue = (int)cmd.ExecuteScalar();

                                        if (conn.State == System.Data.ConnectionState.Open)
                                        {
                                            conn.Close();
                                        }

                                    }
                                    catch (System.Data.SqlClient.SqlException)
                                    {
                                        if (conn.State == System.Data.ConnectionState.Open)
                                        {
                                            conn.Close();
                                        }
                                    }

                                    // Set once the restart and the follow-up have run; the value
                                    // read back above does not change the result.
                                    ret = EnableSQLExpressInstanceForCLR_Result.Succeeded;

                                }
                                catch
                                {
                                    ret = EnableSQLExpressInstanceForCLR_Result.RequireReboot;
                                }
                            }
                            else
                            {
                                // They cancelled do nothing
                            }
                        }
                    }
                    else
                    {
                        WLog.Step(StringTable.bm(-933313982));

                        // Yes it is on
                        ret = EnableSQLExpressInstanceForCLR_Result.Succeeded;
                    }
                }
                catch (System.Exception ex)
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    // Shows the error with error code 1000; ret keeps its starting Failed value.
                    WError.Show(System.Environment.StackTrace, ex, 1000);
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            else
            {
                ret = EnableSQLExpressInstanceForCLR_Result.IsNotRequired;
            }
            // Logs the enum name, for example "RequireReboot".
            WLog.Step(StringTable.bm(-933313813) + ret.ToString());
            return ret;
        }

        /// <summary>
        /// Ask shows an OK/Cancel box before changing anything, DonTAsk_JustDo changes without
        /// asking, and CheckOnly only reads the setting.
        /// </summary>
        public enum EnableSQLCLRAskConfirmation
        {
            Ask, DonTAsk_JustDo, CheckOnly
        }

        /// <summary>
        /// Failed also covers a cancelled prompt, CheckOnly finding the setting off, and any error
        /// outside the restart step.
        /// </summary>
        public enum EnableSQLExpressInstanceForCLR_Result
        {
            Succeeded, Failed, IsNotRequired, RequireReboot
        }

        /// <summary>
        /// Decides whether a built connection string is also copied onto sqlConAldaTor; in the
        /// six-argument BuildSQLConnection it also picks the pooling value.
        /// </summary>
        public enum BecomesMain
        {
            Yes,
            No
        }


        public Boolean DBConnectionOK(Boolean GetSessionID)
        {
            return DoDBConnectionOK(GetSessionID);
        }


        /// <summary>
        /// Only checks connectivity; no session is registered and SessionID stays as it was.
        /// </summary>
        public Boolean DBConnectionOK()
        {
            return DoDBConnectionOK(false);
        }


        /// <summary>
        /// Works as a connectivity probe on the shared connection, which it always leaves closed.
        /// It returns true only when the connection opened and, if asked, the session procedure ran
        /// without an exception.
        /// </summary>
        public Boolean DoDBConnectionOK(Boolean myGetSessionID)
        {
            Boolean RetVal = false;
            try
            {
                // ShowError false means a failed open shows no message box and leaves
                // ConnectionConfirmed unchanged.
                if (SqlConAldaTorOpen(false) == true)
                {
                    // Only get the session ID when we know we'll be using it
                    if (myGetSessionID == true)
                    {
                        // Get Database Connection ID
                        System.Data.SqlClient.SqlCommand MyCommand = new
                            System.Data.SqlClient.SqlCommand(StringTable.bm(-933313864),
                            sqlConAldaTor);

                        MyCommand.CommandType = CommandType.StoredProcedure;

                        SqlParameter parameter; // Declare variable

                        // Add parameters...
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933313920), System.Data.SqlDbType.VarChar);
                        // The inputs are all VarChar: machine name, Windows user name, product
                        // version, OS version and .NET runtime version.
                        parameter.Value = System.Environment.MachineName;
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933324112), System.Data.SqlDbType.VarChar);
                        parameter.Value = System.Environment.UserName;
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933298352), System.Data.SqlDbType.VarChar);
                        parameter.Value = WProduct.ProductIDs[0].Version;
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933313899), System.Data.SqlDbType.VarChar);
                        parameter.Value = System.Environment.OSVersion.ToString();
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933314204), System.Data.SqlDbType.VarChar);
                        parameter.Value = System.Environment.Version.ToString();
                        // Added with no value; its direction is switched to ReturnValue below, and
                        // after execution it carries the procedure's integer return code.
                        parameter = MyCommand.Parameters.Add(StringTable.bm(-933324160), System.Data.SqlDbType.Int);

                        parameter = MyCommand.Parameters[StringTable.bm(-933324160)]; // Second usage is to set the direction of the parameter
                        parameter.Direction = System.Data.ParameterDirection.ReturnValue;

                        // Execute the sqlCommand object
                        MyCommand.ExecuteNonQuery();

                        // Set the returned Session ID
                        SessionID = Convert.ToInt32(MyCommand.Parameters[StringTable.bm(-933324160)].Value);
                    }

                    //  If everything's done okay...
                    RetVal = true;
                }
                else
                {
                    // Connection failed
                    RetVal = false;
                }

                // Make sure the database installation wizard (our one) doesn't start up automatically
                WRegistry LocalRegistry = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, String.Empty, RegVal_DBSetupWizardHasRun, true, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (System.Exception)
            {
                // The finally block calls close again, which does nothing here because
                // SqlConAldaTorClose acts only on an Open connection.
                SqlConAldaTorClose();
                RetVal = false;
            }
            finally
            {
                SqlConAldaTorClose();
            }

            return RetVal;
        } // End Function DBConnectionOK
    } // End Class DatabaseOptions   
} // End Namespace AldaTor
