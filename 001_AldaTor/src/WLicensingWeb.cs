using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// Shows the licence registration page at the given address.
    /// </summary>
    public class WLicensingWeb : Form
    {
        private WebBrowser browser = new WebBrowser();

        public WLicensingWeb(string url)
        {
            Text = "Registration";
            Size = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            browser.Navigate(url);
        }
    }
}
