using System;
using System.IO;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// Shows the organisation the program works with and the database it is connected to, and
    /// names the version file that ships beside the program.
    /// </summary>
    public class WDatabaseManagement : UserControl
    {
        public static string VersionFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Version.xml");

        private Label lblOrganisation = new Label();
        private Label lblDatabase = new Label();

        public WDatabaseManagement()
        {
            lblOrganisation.SetBounds(8, 8, 400, 20);
            lblDatabase.SetBounds(8, 32, 400, 20);
            Controls.Add(lblOrganisation);
            Controls.Add(lblDatabase);
        }

        public void Initialise()
        {
            lblOrganisation.Text = "Organisation: " + WDatabaseOptions.OrganisationName;
            lblDatabase.Text = "Database: " + WDatabaseOptions.sqlConAldaTor.DataSource + " / " + WDatabaseOptions.sqlConAldaTor.Database;
        }
    }
}
