/*
 * Tests WCLicensing's grace arithmetic and its handling of a refused online check. Each test
 * registers a product under a new unique name, so stored values from other tests cannot leak in.
 * The grace test writes the start day as an invariant yyyy-MM-dd string and reads the days left
 * through fresh WCLicensing objects. The server test starts a stub licence server on the port of
 * the configured LicenseServiceUrl, then checks the product's state and what the stub wrote to
 * standard error.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using AldaTor;
using Xunit;

namespace Tests
{
    public class LicensingTests
    {
        private static WProductID FreshProduct()
        {
            // The "N" format gives 32 hex digits with no hyphens, so no two calls name the same
            // product.
            return TestProduct.Register("Licensing" + Guid.NewGuid().ToString("N"));
        }

        private static void StoreGraceStart(WProductID product, DateTime day)
        {
            // Invariant culture keeps the stored day readable whatever the machine's date format.
            new WRegistry(WRegistry.Hive.User, product.Name, "License", "GraceStart", day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void GraceCountsFromTheStoredDayAndEndsAfterIt()
        {
            WProductID product = FreshProduct();
            StoreGraceStart(product, DateTime.Today.AddDays(-10));
            // Ten days into a 30-day grace: 30 - 10 = 20 days left.
            Assert.Equal(20, new WCLicensing(product.ID).GraceDaysLeft);

            // A new install keeps the first day instead of starting the grace again.
            new WCLicensing(product.ID).InstallRegistrationGrace();
            Assert.Equal(20, new WCLicensing(product.ID).GraceDaysLeft);

            StoreGraceStart(product, DateTime.Today.AddDays(-30));
            WCLicensing over = new WCLicensing(product.ID);
            // Thirty days back uses up the whole grace: 0 days left and the status turns
            // Unlicensed instead of InGrace.
            Assert.Equal(0, over.GraceDaysLeft);
            Assert.Equal(WCLicensing.LicenseStatus.Unlicensed, over.Status);
        }

        [Fact]
        public void LicenceServerRefusalLeavesTheProductUnlicensed()
        {
            WProductID product = FreshProduct();
            Process server = Process.Start(new ProcessStartInfo("python3", TestProduct.RepoPath("stubs/LicenceServer/licence_server.py") + " " + new Uri(System.Configuration.ConfigurationManager.AppSettings["LicenseServiceUrl"]).Port) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Gives the stub process time to start listening before the first request reaches
                // it.
                Thread.Sleep(1000);
                WCLicensing licensing = new WCLicensing(product.ID);
                // Logs the request start first, so the stub sees a request-initiated call before
                // the licence check.
                licensing.LogLicenseRquestInitiated();
                // Force makes the check go online even if a local answer would do.
                licensing.CheckLicenseLocal(WCLicensing.OnlineCheckAllowed.Force);

                Assert.Equal(WCLicensing.LicenseStatus.Unlicensed, licensing.Status);
                // A refused request must leave no credits on the product.
                Assert.Equal(0, product.License.CreditsLeft);
            }
            finally
            {
                server.Kill();
            }
            // Reading comes after Kill, so ReadToEnd returns once the process has ended.
            string log = server.StandardError.ReadToEnd();
            // The stub logs the machine ID it received, which must be the one WGetMachineInfo
            // reports here.
            Assert.Contains("getLicenseRequestInitiated from " + new WGetMachineInfo().MachineID + ": refused", log);
            Assert.Contains("getLicenseIssue from", log);
        }
    }
}
