using System;
using System.Globalization;

namespace AldaTor
{
    /// <summary>
    /// Decides the licence state of one registered product. A fresh install gets the grace days
    /// of its WProductID, counted from the day InstallRegistrationGrace stored; credits and the
    /// licence period come only from the licence server and are kept in the user's registry.
    /// </summary>
    public class WCLicensing
    {
        public enum LicenseStatus
        {
            Unlicensed,
            InGrace,
            Licensed
        }

        public enum OnlineCheckAllowed
        {
            Never,
            Force
        }

        /// <summary>
        /// True when the licence service and registration pages of this machine's own web server
        /// are used (the program's setting LicenseLocalWeb).
        /// </summary>
        public static bool LocalWeb = System.Configuration.ConfigurationManager.AppSettings["LicenseLocalWeb"] == "true";

        private const string RegKeyLicense = "License";
        private const string RegValInstalled = "GraceStart";
        private const string RegValCredits = "CreditsLeft";
        private const string RegValDayCredits = "DayCreditsLeft";

        private WProductID product;
        private LicenseStatus status = LicenseStatus.Unlicensed;

        public WCLicensing(int productID)
        {
            product = WProduct.ProductIDs.Find(p => p.ID == productID);
            CheckLicenseLocal();
        }

        public LicenseStatus Status
        {
            get { return status; }
        }

        /// <summary>
        /// Days of the grace period still to come; 0 when it is over or never started.
        /// </summary>
        public int GraceDaysLeft
        {
            get
            {
                object start = ReadValue(RegValInstalled);
                if (start == null)
                    return 0;
                DateTime started = DateTime.ParseExact(start.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                return Math.Max(0, product.GraceDays - (DateTime.Today - started).Days);
            }
        }

        public string MachineID_Calculated
        {
            get { return new WGetMachineInfo().MachineID; }
        }

        public void CheckLicenseLocal()
        {
            CheckLicenseLocal(OnlineCheckAllowed.Never);
        }

        /// <summary>
        /// Reads the stored licence into the product's License and sets Status; with Force it
        /// first asks the licence server for a licence for this machine.
        /// </summary>
        public void CheckLicenseLocal(OnlineCheckAllowed onlineCheck)
        {
            if (onlineCheck == OnlineCheckAllowed.Force)
            {
                try
                {
                    string issued = LocalWeb ? new localweb.LicenseService().getLicenseIssue(MachineID_Calculated, product.ID, product.Version)
                        : new com.aldator.www.LicenseService().getLicenseIssue(MachineID_Calculated, product.ID, product.Version);
                    int credits;
                    if (int.TryParse(issued, out credits) && credits > 0)
                        WriteValue(RegValCredits, credits);
                }
                catch (Exception ex)
                {
                    WLog.Step("Online licence check failed: " + ex.Message);
                }
            }
            product.License.CreditsLeft = Convert.ToInt32(ReadValue(RegValCredits) ?? 0);
            product.License.DayCreditsLeft = Convert.ToInt64(ReadValue(RegValDayCredits) ?? 0L);
            if (product.License.CreditsLeft > 0 || product.License.DayCreditsLeft > DateTime.Now.Ticks)
                status = LicenseStatus.Licensed;
            else if (GraceDaysLeft > 0)
                status = LicenseStatus.InGrace;
            else
                status = LicenseStatus.Unlicensed;
        }

        /// <summary>
        /// Tells the licence server that this machine asked for a licence.
        /// </summary>
        public void LogLicenseRquestInitiated()
        {
            if (LocalWeb)
                new localweb.LicenseService().getLicenseRequestInitiated(MachineID_Calculated, product.ID, product.Version);
            else
                new com.aldator.www.LicenseService().getLicenseRequestInitiated(MachineID_Calculated, product.ID, product.Version);
        }

        /// <summary>
        /// Starts the grace period on the day of installation; a later install keeps the first day.
        /// </summary>
        public void InstallRegistrationGrace()
        {
            if (ReadValue(RegValInstalled) == null)
                WriteValue(RegValInstalled, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            CheckLicenseLocal();
        }

        /// <summary>
        /// Uses up one credit, when there is one left.
        /// </summary>
        public void DecreaseNoOfCreditsLeft()
        {
            CheckLicenseLocal();
            if (product.License.CreditsLeft > 0)
            {
                WriteValue(RegValCredits, product.License.CreditsLeft - 1);
                CheckLicenseLocal();
            }
        }

        private object ReadValue(string name)
        {
            return new WRegistry(WRegistry.Hive.User, product.Name, RegKeyLicense, name).RegData;
        }

        private void WriteValue(string name, object value)
        {
            new WRegistry(WRegistry.Hive.User, product.Name, RegKeyLicense, name, value);
        }
    }
}
