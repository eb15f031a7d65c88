/*
 * Stores one SQL Server connection profile per organisation in the current user's registry. Each
 * profile is a subkey of the organisations key and holds the server, the Windows-auth flag, the
 * user name, an encrypted password and the database. DBRegistryEntry loads a profile in its
 * constructor, either by name or from the last homed value. AddDBOrgToRegistry writes a new
 * profile. Both paths record the organisation as last homed, set the shared
 * WDatabaseOptions.OrganisationName and hand the loaded fields to WDatabaseOptions to build
 * connections. encryptPassword and decryptPassword must stay mirror images of each other.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace AldaTor
{
    /// <summary>
    /// All database options of a organisation. Registry and SqlConnection creation
    /// </summary>
    public class DBRegistryEntry
    {
        #region Database Organisation Registry
        /// <summary>
        /// These hold the loaded profile and stay null when no organisation could be loaded;
        /// password holds the decrypted text, and only the registry copy is encrypted.
        /// </summary>
        protected string server;
        protected bool authWindows;
        protected string userName;
        protected string password;
        protected string database;

        protected string connectionString;
        protected SqlConnection sqlConn;

        WCrypt ce = new WCrypt();
        #endregion

        #region Constructor
        /// <summary>
        /// On first use OrganisationGet gives an empty string, so setRegistryEntry does nothing and
        /// every field stays null.
        /// </summary>
        public DBRegistryEntry()
        {
            // Retrieves The Last Viewed Organisation
            setRegistryEntry(OrganisationGet());
        }

        public DBRegistryEntry(string myOrgName)
        {
            setRegistryEntry(myOrgName);
        }

        #endregion

        #region Getters
        public string Server
        {
            get { return this.server; }
        }
        public bool AuthWindows
        {
            get { return this.authWindows; }
        }
        public string UserName
        {
            get { return this.userName; }
        }
        public string Password
        {
            get { return this.password; }
        }
        public string Database
        {
            get { return this.database; }
        }
        public string ConnectionString
        {
            set { this.connectionString = value; }
            get { return connectionString; }
        }
        public SqlConnection SqlConn
        {
            get { return sqlConn; }
        }
        #endregion

        /// <summary>
        /// This is the path below the product key that serves both as the parent of each
        /// organisation's subkey and as the place where the last homed name is kept.
        /// </summary>
        public static string RegKeyOrganisations
        {
            get
            {
                return "AldaTor\\org";
            }
        }

        string RegKeyOrganisations_LastHomed()
        {
            return "LastHomedOrganisation";
        }
        /// <summary>
        /// These value names are used inside each organisation's subkey, and the writes in
        /// AddDBOrgToRegistry and the reads in setRegistryEntry must use the same names.
        /// </summary>
        string Reg_Server() { return "Server"; }
        string Reg_AuthWindows() { return "AuthWindows"; }
        string Reg_UserName() { return "UserName"; }
        string Reg_Password() { return "Password"; }
        string Reg_Database() { return "Database"; }

        /// <summary>
        /// The fields and WDatabaseOptions.OrganisationName are overwritten before any check, so
        /// they hold the new values even when the method returns false.
        /// </summary>
        public bool AddDBOrgToRegistry(string _organisation, string _server, bool _windowsAuthentication, string _userName, string _password, string _database)
        {
            WDatabaseOptions.OrganisationName = _organisation;
            this.server = _server;
            this.authWindows = _windowsAuthentication;
            this.userName = _userName;
            this.password = _password;
            this.database = _database;
            bool worked = false;

            // Only an empty organisation or server name blocks the write; the database, user name
            // and password may be empty.
            if (_organisation != string.Empty && this.server != string.Empty)
            {
                try
                {
                    WRegistry orgReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations + "\\" + _organisation);
                    orgReg.WriteData(Reg_Server(), this.server);
                    // The flag is stored as a DWord, and setRegistryEntry reads it back with
                    // Convert.ToBoolean, where any nonzero value is true.
                    orgReg.WriteData(Reg_AuthWindows(), this.authWindows, Microsoft.Win32.RegistryValueKind.DWord);
                    orgReg.WriteData(Reg_UserName(), this.userName);
                    orgReg.WriteData(Reg_Password(), encryptPassword(this.password));
                    orgReg.WriteData(Reg_Database(), this.database);

                    this.connectionString = buildConnectionString();
                    this.sqlConn = buildSqlConn();
                    // Writes the organisation under the LastHomedOrganisation name of the
                    // organisations key, which OrganisationGet reads, so the default constructor
                    // reopens it next time.
                    WRegistry mNewReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations, RegKeyOrganisations_LastHomed(), WDatabaseOptions.OrganisationName);

                    worked = true;
                }
                catch (Exception ee)
                {
                    // Any failure here is shown through WError.Show and leaves worked false, while
                    // values already written stay in the registry.
                    WError.Show(Environment.StackTrace, ee, 1000);
                }
            }

            return worked;
        }

        /// <summary>
        /// Sets the Registry Entry values for the Logged Organisation from the Windows registry
        /// the SQL server instance, databasename, UN and PW. 
        /// If there is no Organisation chosen yet, false is returned
        /// </summary>
        bool setRegistryEntry(string organisation)
        {
            bool worked = false;

            if (organisation != string.Empty)
            {
                // Any exception from reading or decrypting is swallowed and gives false, and
                // fields already assigned are left in place.
                try
                {
                    WDatabaseOptions.OrganisationName = organisation;

                    WRegistry mReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations + "\\" + WDatabaseOptions.OrganisationName);

                    this.server = mReg.GetData(Reg_Server()).ToString();
                    this.authWindows = Convert.ToBoolean(mReg.GetData(Reg_AuthWindows()));
                    this.userName = mReg.GetData(Reg_UserName()).ToString();
                    // decryptPassword cuts at the current domain name, so the stored value must
                    // have been written under the same domain.
                    this.password = decryptPassword(mReg.GetData(Reg_Password()).ToString());
                    this.database = mReg.GetData(Reg_Database()).ToString();

                    WRegistry mNewReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations, RegKeyOrganisations_LastHomed(), organisation);

                    //Connection string
                    this.connectionString = buildConnectionString();

                    //SQLConnection
                    this.sqlConn = buildSqlConn();

                    worked = true;
                }
                catch (Exception)
                {
                }
            }

            return worked;
        }

        /// <summary>
        /// This reads the personal registry for the saved organisation for this user
        /// If there is no Organisation chosen yet, a blank string is returned
        /// </summary>
        string OrganisationGet()
        {
            string orgName = string.Empty;

            try
            {
                // Reads the LastHomedOrganisation value from the organisations key; if this
                // throws, an empty string is returned.
                WRegistry userReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations, RegKeyOrganisations_LastHomed());
                orgName = userReg.RegData.ToString();
            }
            catch
            {
                //No Organisation present yet
            }

            return orgName;
        }

        string buildConnectionString()
        {
            string mConnectionString = string.Empty;
            try
            {
                mConnectionString = WDatabaseOptions.BuildConnectionString(
                    this.server, this.database, this.authWindows, this.userName, this.password);
            }
            catch
            {
                //No Organisation present yet
            }

            return mConnectionString;
        }

        /// <summary>
        /// This builds a generic sql connection using the regstry entry
        /// </summary>
        /// <returns></returns>
        SqlConnection buildSqlConn()
        {
            SqlConnection sqlCon = new SqlConnection();
            try
            {
                // If WDatabaseOptions throws, the unconfigured SqlConnection created above is
                // returned.
                sqlCon = WDatabaseOptions.BuildSQLConnection(
                    this.server, this.database, this.authWindows, this.userName, this.password, WDatabaseOptions.BecomesMain.Yes);
            }
            catch
            {
                //No Organisation present yet
            }

            return sqlCon;
        }

        /// <summary>
        /// This returns all sub keys of the specified Parent Key
        /// </summary>
        public List<string> Organisations()
        {
            List<string> orgNames = new List<string>();
            try
            {
                // Each subkey of the organisations key is one organisation name, and if the key
                // can't be opened the list comes back empty.
                WRegistry mReg = new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, RegKeyOrganisations);

                orgNames = mReg.GetSubKeyNames();
            }
            catch
            {
                //No Organisation present yet
            }

            return orgNames;
        }

        static string encryptPassword(string PasswordEncrypt)
        {
            string EncryptedPassword = string.Empty;
            WCrypt ce = new WCrypt();
            
            // The key is the current domain name plus a fixed table string, and decryptPassword
            // builds the same key.
            string cryptoKey = Environment.UserDomainName + StringTable.bm(-933314359);
            // Encrypts the password, then the domain, then the encrypted user name as one string,
            // so the domain acts as an end marker: with password abc and domain DOM the plaintext
            // starts abcDOM, and decryptPassword cuts at DOM to get abc back.
            EncryptedPassword = ce.Encryption(PasswordEncrypt + Environment.UserDomainName + ce.Encryption(
                        Environment.UserName,
                        WCrypt.CryptoOperation.Encrypt,
                        cryptoKey),
                WCrypt.CryptoOperation.Encrypt,
                cryptoKey);
           
            
            return EncryptedPassword;
        }

        static string decryptPassword(string PasswordDecrypt)
        {
            string DecryptedPassword = PasswordDecrypt;
            WCrypt ce = new WCrypt();
            
            string cryptoKey = Environment.UserDomainName + StringTable.bm(-933314359);

            // After decrypting, only the text before the first occurrence of the current domain
            // name is kept; if the domain isn't found, IndexOf gives -1 and Substring throws,
            // which setRegistryEntry swallows as a failed load.
            DecryptedPassword = ce.Encryption(PasswordDecrypt, WCrypt.CryptoOperation.Decrypt, cryptoKey);
            
            // Now remove the part with the user name in it
            DecryptedPassword = DecryptedPassword.Substring(0, DecryptedPassword.IndexOf(Environment.UserDomainName));

            return DecryptedPassword;
        }
    }
}
