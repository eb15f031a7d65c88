using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace AldaTor
{
  public class WVersions
  {
    public enum CompareVersionsToDB { Yes, No }
    protected DateTime currentAppVersion;
    protected string currentAppFriendlyVersion;
    protected DateTime appMinimumDBVersion;
    protected DateTime dbVersion;
    protected DateTime dbMinimumAppVersion;
    protected string dbMinimumAppFriendlyVersion;
    protected DateTime dbLatestAppVersion;
    protected string dbLatestAppFriendlyVersion;
    protected bool appUpgradeRequired;
    protected bool appUpgradeRecommended;
    protected bool dbUpgradeRequired;
    protected int versionsOK;

    #region Constructors
    /// <summary>
    /// Creates a object to house version and upgrade info
    /// </summary>
    public WVersions()
    {
      dbUpgradeRequired = true;
    }
    /// <summary>
    /// Create a version object to house version and upgrade info 
    /// and automatically populates it from the version.xml and the database
    /// </summary>
    /// <param name="VersionFile">Path to the VERSION.XML file (server or local)</param>
    public WVersions(string VersionFile)
    {
        dbUpgradeRequired = true;
        this.GetVersionsAndCompareToDB(VersionFile);
    }
    /// <summary>
    /// Creates a version object to house version and clean upgrade and compare
    /// a copy to the database or not
    /// </summary>
    /// <param name="VersionFile">Path to the VERSION.XML file (server or local)</param>
    /// <param name="CompareVersionsToDB">True to compare (and verify) the version in the database</param>
    public WVersions(string VersionFile, CompareVersionsToDB CompareVersionsToDB)
    {
      if (CompareVersionsToDB == WVersions.CompareVersionsToDB.Yes)
      {
        GetVersionsAndCompareToDB(VersionFile);
      }
      else
      {
        //Get the version info from the specified xml file (no verify to database)
        loadVersionInfoFromXMLFile(VersionFile);
      }

    }
    /// <summary>
    /// Creates a version object to house version and clean upgrade and compare
    /// the copy in two different xml files
    /// </summary>
    /// <param name="VersionFile">Path and file of the current VERSION.XML</param>
    /// <param name="CompareVersionFile">Path and file of the VERSION.XML to compare the current to</param>
    public WVersions(string VersionFile, string CompareVersionFile)
    {
      GetVersionsAndCompareToOtherVersionFile(VersionFile, CompareVersionFile);
    }
    #endregion




    #region Properties
    public DateTime CurrentAppVersion { get { return this.currentAppVersion; } set { currentAppVersion = value; } }
    public string CurrentAppFriendlyVersion { get { return this.currentAppFriendlyVersion; } set { currentAppFriendlyVersion = value; } }
    public DateTime AppMinimumDBVersion { get { return this.appMinimumDBVersion; } set { appMinimumDBVersion = value; } }
    public DateTime DBVersion { get { return this.dbVersion; } set { dbVersion = value; } }
    public DateTime DBMinimumAppVersion { get { return this.dbMinimumAppVersion; } set { dbMinimumAppVersion = value; } }
    public string DBMinimumAppFriendlyVersion { get { return this.dbMinimumAppFriendlyVersion; } set { dbMinimumAppFriendlyVersion = value; } }
    public DateTime DBLatestAppVersion { get { return this.dbLatestAppVersion; } set { dbLatestAppVersion = value; } }
    public string DBLatestAppFriendlyVersion { get { return this.dbLatestAppFriendlyVersion; } set { dbLatestAppFriendlyVersion = value; } }
    public bool AppUpgradeRequired { get { return this.appUpgradeRequired; } set { appUpgradeRequired = value; } }
    public bool AppUpgradeRecommended { get { return this.appUpgradeRecommended; } set { appUpgradeRecommended = value; } }
    public bool DBUpgradeRequired { get { return this.dbUpgradeRequired; } set { dbUpgradeRequired = value; } }
    /// <summary>
    /// 1 = App and DB match, 0 = App and DB match but server will upgrade, -1 = App and DB are different
    /// </summary>
    public int VersionsOK { get { return this.versionsOK; } set { versionsOK = value; } }
    #endregion




    #region Public Methods
    /// <summary>
    /// Get the versions and booleans to determine if an upgrade
    /// is needed based on compare two version files
    /// </summary>
    /// <param name="VersionFile">Current Version</param>
    /// <param name="CompareVersionFile">Compare To Version</param>
    /// <returns>Success</returns>
    public bool GetVersionsAndCompareToOtherVersionFile(string VersionFile, string CompareVersionFile)
    {
      bool ret = false;
      versionsOK = -1; //initialize so that so an upgrade is requested

      //
      // Get the Version Files
      //
      WVersions compareVersions = new WVersions();
      if (compareVersions.loadVersionInfoFromXMLFile(CompareVersionFile))
      {
        if (this.loadVersionInfoFromXMLFile(VersionFile))
        {
          //
          // Set the local variables       
          //
          dbLatestAppVersion = compareVersions.CurrentAppVersion;
          dbLatestAppFriendlyVersion = compareVersions.CurrentAppFriendlyVersion;
          dbVersion = compareVersions.AppMinimumDBVersion;

          //
          // compare the versions and set upgrades required
          //
          TimeSpan span = appMinimumDBVersion.Subtract(dbVersion);
          dbUpgradeRequired = (span.TotalSeconds > 60) ? true : false;                   //DB upgrade if app min db version is 1 minute or greater than db version
          span = dbMinimumAppVersion.Subtract(currentAppVersion);
          appUpgradeRequired = (span.TotalSeconds > 60) ? true : false;                  //app upgradereq if db reported min app version is 1 minute or greater than runing app version
          span = dbLatestAppVersion.Subtract(currentAppVersion);
          appUpgradeRecommended = (span.TotalSeconds > 60 && !(appUpgradeRequired)) ? true : false;  //app upgrade if db latest version is 1 minute or greater than runing app version and app upgrade is not reqired

          ret = true;
          versionsOK = 1;   //match, unless an upgrade is required below

        }
        else //couldn't get minimum version from server version file
        {
          ret = false;
          appUpgradeRequired = false;      
        }
      }
      else
      {
        ret = false;
        appUpgradeRequired = false;
      }

      //versions are not ok if either an app or db upgrade is required
      if (dbUpgradeRequired || appUpgradeRequired) { versionsOK = -1; }

      return ret;
    }
    /// <summary>
    /// Get the versions and booleans to determine if an upgrade
    /// is needed from the version file (server or local) and 
    /// the database
    /// </summary>
    /// <param name="VersionFile">Path to VERSION.XML (server or local) to get minimum/min database to run against</param>
    /// <returns>Success</returns>
    public bool GetVersionsAndCompareToDB(string VersionFile)
    {
      bool ret = false;     //get return value
      bool upgradeMode = false;
      versionsOK = -1;      //sentinel intial value indicating that the versions don't match

      //
      // Get the minimum version from the local XML file provided
      //
      if (!loadVersionInfoFromXMLFile(VersionFile))
      {
        ret = false;        //couldn't get min version from the server minimum version file
        appUpgradeRequired = false;
      }
      else
      {
        //
        // Call the version sproc to check the database to get version information
        //
        if(!(loadVersionInfoFromDB(currentAppVersion, currentAppFriendlyVersion)))
        {
          //If not in upgrade mode, then either the App is too old, too new, can't connect to the database
          ret = false;
          dbUpgradeRequired = true; //must always upgrade
        }
        else
        {

          //
          // if we got here successfully, we can continue
          //

          //
          // compare the versions and set upgrades required
          //
          TimeSpan span = appMinimumDBVersion.Subtract(dbVersion);
          dbUpgradeRequired = (span.TotalSeconds > 60) ? true : false;                        //DB upgrade if app min db version is 1 minute or greater than db version
          span = dbMinimumAppVersion.Subtract(currentAppVersion);
          appUpgradeRequired = (span.TotalSeconds > 60 && !(upgradeMode)) ? true : false;    //app upgradereq if db reported min app version is 1 minute or greater than running app version
          span = dbLatestAppVersion.Subtract(currentAppVersion);
          appUpgradeRecommended = (span.TotalSeconds > 60 && !(appUpgradeRequired) && !(upgradeMode)) ? true : false;  //app upgrade if db latest version is 1 minute or greater than running app version and app upgrade is not reqired
          
          ret = true;

        }
      }

      //versions are not ok if either an app or db upgrade is required
      if (dbUpgradeRequired || appUpgradeRequired ) { versionsOK = -1; }
      
      return ret;
    }
    #endregion




    #region Private Methods
    /// <summary>
    /// Load version info from an XML file
    /// </summary>
    /// <param name="versionFile">File Path</param>
    /// <returns></returns>
    private bool loadVersionInfoFromXMLFile(string versionFile)
    {
      bool ret = false;

      //
      // Open the xml file and deserialize to local class, convert to UTC to take
      // into account convertToLocalTime flag in sql
      //
      try
      {
        XmlSerializer xmlSer = new XmlSerializer(typeof(WVersions));
        WVersions myVersions;
        using (System.IO.TextReader txtReader = new System.IO.StreamReader(versionFile))
          myVersions = (WVersions)xmlSer.Deserialize(txtReader);
        this.currentAppVersion = myVersions.currentAppVersion.ToUniversalTime();
        this.currentAppFriendlyVersion = myVersions.currentAppFriendlyVersion;
        this.appMinimumDBVersion = myVersions.appMinimumDBVersion.ToUniversalTime();

        //if we've made it this far we should a have successful load
        if (this.currentAppFriendlyVersion != null)
        {
          ret = true;
        }
      }
      catch
      {
        //error getting version info from xml file, return false
      }
      return ret;
    }
    /// <summary>
    /// Load version info from a database
    /// </summary>
    /// <returns></returns>
    private bool loadVersionInfoFromDB(DateTime ClientCurrVersion, string ClientCurrFriendlyVersion)
    {
      bool ret = false;

      // initialize local variables
      dbVersion = dbMinimumAppVersion = DateTime.MinValue;

      //
      // Do not execute if there is no database connection
      //
      if (WDatabaseOptions.sqlConAldaTor.ConnectionString.Trim() != String.Empty)
      {

        //
        // declare sql objects
        //
        SqlCommand verSql;
        int sqlrc;

        //
        // Make sure the db is connectable, get the version and check
        //
        try //anything from this big try block to the finally block will execute
        {

          //
          //Initialize sql command object named "ver"
          //
          verSql = new SqlCommand("msp_aldator_get_version", WDatabaseOptions.sqlConAldaTor);
          verSql.CommandType = CommandType.StoredProcedure;
          verSql.Parameters.Add("@client_current_version", SqlDbType.DateTime).Value = ClientCurrVersion;
          verSql.Parameters.Add("@client_current_friendly_version", SqlDbType.VarChar).Value = ClientCurrFriendlyVersion;
          verSql.Parameters.Add("@client_machine_name", SqlDbType.VarChar).Value = System.Environment.MachineName;
          verSql.Parameters.Add("@client_user_name", SqlDbType.VarChar).Value = System.Environment.UserName;
          verSql.Parameters.Add("@db_version", SqlDbType.DateTime);
          verSql.Parameters["@db_version"].Direction = ParameterDirection.Output;
          verSql.Parameters.Add("@db_minimum_app_version", SqlDbType.DateTime);
          verSql.Parameters["@db_minimum_app_version"].Direction = ParameterDirection.Output;
          verSql.Parameters.Add("@db_minimum_app_friendly_version", SqlDbType.VarChar, 50);
          verSql.Parameters["@db_minimum_app_friendly_version"].Direction = ParameterDirection.Output;
          verSql.Parameters.Add("@db_latest_app_version", SqlDbType.DateTime);
          verSql.Parameters["@db_latest_app_version"].Direction = ParameterDirection.Output;
          verSql.Parameters.Add("@db_latest_app_friendly_version", SqlDbType.VarChar, 50);
          verSql.Parameters["@db_latest_app_friendly_version"].Direction = ParameterDirection.Output;
          verSql.Parameters.Add("@versions_ok", SqlDbType.Int);
          verSql.Parameters["@versions_ok"].Direction = ParameterDirection.ReturnValue;

          //
          //Open the connection, execute the sproc, process output and return value
          //
          if (WDatabaseOptions.SqlConAldaTorOpen(false))
          {
            verSql.ExecuteNonQuery();
            try
            {
              dbVersion = Convert.ToDateTime(verSql.Parameters["@db_version"].Value);
              dbMinimumAppVersion = Convert.ToDateTime(verSql.Parameters["@db_minimum_app_version"].Value);
              dbMinimumAppFriendlyVersion = Convert.ToString(verSql.Parameters["@db_minimum_app_friendly_version"].Value);
              dbLatestAppVersion = Convert.ToDateTime(verSql.Parameters["@db_latest_app_version"].Value);
              dbLatestAppFriendlyVersion = Convert.ToString(verSql.Parameters["@db_latest_app_friendly_version"].Value);
              sqlrc = Convert.ToInt32(verSql.Parameters["@versions_ok"].Value);

              //successsful load
              ret = true;
              versionsOK = sqlrc;

            }
            catch
            {
              //error in sproc, can't load
            }
          }
        }
        catch (SqlException)
        {
          //
          // close the database and get out of here
          //
          WDatabaseOptions.SqlConAldaTorClose();
        }
        finally
        {
          //
          // close the database and get out of here
          //
          WDatabaseOptions.SqlConAldaTorClose();
        }

      }

      return ret;
    }
    #endregion
  }
}
