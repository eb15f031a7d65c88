/*
 * Builds an About dialog in code: stacked labels show product, organisation and version facts read
 * from WVersions and WProduct, and three buttons share one row. OK and Retry close through their
 * DialogResult values. Upgrade carries DialogResult.None, so its click handler runs instead: it
 * stores the installer, sets the flag and closes explicitly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// Shows the program's and the database's versions for an organisation. When the database asks
    /// for a newer program, Upgrade keeps its installer (WApplicationUpgrade) and closes with
    /// UpgradeSuccessfullyStarted set; Retry closes with DialogResult.Retry.
    /// </summary>
    public class WAbout : Form
    {
        public bool UpgradeSuccessfullyStarted;

        public WAbout(string organisation, Icon icon)
        {
            WVersions versions = new WVersions(WDatabaseManagement.VersionFileName);
            Icon = icon;
            Text = "About " + WProduct.ProductIDs[0].Name;
            ClientSize = new Size(420, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AddLabel(WProduct.ProductIDs[0].Name + " " + WProduct.ProductIDs[0].Version, 10);
            AddLabel("Organisation: " + organisation, 35);
            AddLabel("Program version: " + versions.CurrentAppFriendlyVersion, 60);
            AddLabel("Database version: " + versions.DBVersion.ToString("d") + ", latest program: " + versions.DBLatestAppFriendlyVersion, 85);
            AddLabel("Oldest program the database accepts: " + versions.DBMinimumAppFriendlyVersion, 105);
            Button ok = AddButton("OK", 330, DialogResult.OK);
            AddButton("Retry", 240, DialogResult.Retry);
            Button upgrade = AddButton("Upgrade", 150, DialogResult.None);
            // Upgrade is clickable only when the version info says an upgrade is required or
            // recommended.
            upgrade.Enabled = versions.AppUpgradeRequired || versions.AppUpgradeRecommended;
            upgrade.Click += delegate
            {
                new WApplicationUpgrade().StoreMSI();
                // The flag is set only after StoreMSI returns, so an exception there leaves it
                // false and the dialog open.
                UpgradeSuccessfullyStarted = true;
                Close();
            };
            AcceptButton = ok;
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(10, top, 400, 20);
            Controls.Add(label);
        }

        /// <summary>
        /// Every button sits on the same row at y 130, at the given left edge. With a result other
        /// than None, a click closes a modal dialog with that result.
        /// </summary>
        private Button AddButton(string text, int left, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(left, 130, 80, 25);
            Controls.Add(button);
            return button;
        }
    }
}
