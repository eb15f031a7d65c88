/*
 * Checks the licence gate from both ends. After the product's stored licence is removed, running
 * the installer's Install and then Commit must leave the first product in grace with 30 days left.
 * A grace start stored 31 days back must make the add-record handler show one message box and add
 * no record. Both tests use the per-user registry key of WProduct.ProductIDs[0], so each calls
 * ForgetLicence first.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using AldaTor;
using Xunit;

namespace Tests
{
    public class LicenceGateTests
    {
        /// <summary>
        /// Opens the product's registration and its License subkey, then deletes that subtree, so a
        /// test starts with no stored licence or grace start.
        /// </summary>
        private static void ForgetLicence()
        {
            new ProductRegistration();
            new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, "License");
            new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, string.Empty).DeleteSubKeyTree("License");
        }

        [Fact]
        public void InstallerCommitStartsTheGrace()
        {
            ForgetLicence();
            ProductInstaller installer = new ProductInstaller();
            Hashtable state = new Hashtable();
            installer.Install(state);
            // Commit gets the same state table Install filled, so it runs the committing half of
            // one install.
            installer.Commit(state);

            WCLicensing licensing = new WCLicensing(WProduct.ProductIDs[0].ID);
            Assert.Equal(WCLicensing.LicenseStatus.InGrace, licensing.Status);
            Assert.Equal(30, licensing.GraceDaysLeft);
        }

        [Fact]
        public void AddingARecordPastTheGraceIsRefused()
        {
            ForgetLicence();
            // Thirty-one days back is one day past the 30-day grace that the first test sees right
            // after install.
            new WRegistry(WRegistry.Hive.User, WProduct.ProductIDs[0].Name, "License", "GraceStart", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            MainForm form = TestProduct.StartProgram();
            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            int records = TestProduct.Private<ListView>(form, "MainList").Items.Count;

            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.No))
            {
                TestProduct.Call(form, "AddLicensedItem", form, EventArgs.Empty);
                // Seen lists each dialog the answerer met as type name and text; exactly one box,
                // answered No, is expected.
                Assert.Equal(new[] { "MessageBoxForm: 1740139324" }, answerer.Seen);
            }
            // The count taken before the call must be unchanged, so the refusal added no row.
            Assert.Equal(records, TestProduct.Private<ListView>(form, "MainList").Items.Count);
            form.Close();
        }
    }
}
