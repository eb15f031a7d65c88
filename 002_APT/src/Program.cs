using System;
using System.Configuration;
using System.Windows.Forms;
using AldaTor;

/// <summary>
/// Starts the program: registers the product, connects to the organisation's database named in
/// the settings, opens a session, checks the versions, loads the company settings and shows the
/// main window.
/// </summary>
internal static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.Run(Start());
    }

    internal static MainForm Start()
    {
        new ProductRegistration();
        string organisation = ConfigurationManager.AppSettings["Organisation"];
        WDatabaseOptions databaseOptions = new WDatabaseOptions(organisation);
        WDatabaseOptions.sqlConAldaTor.ConnectionString = ConfigurationManager.ConnectionStrings["APT"].ConnectionString;
        databaseOptions.DoDBConnectionOK(true);
        if (new WVersions(WDatabaseManagement.VersionFileName).VersionsOK < 0)
        {
            new WAbout(organisation, null).ShowDialog();
        }
        ConceptData.TryLoadConcept();
        Application.AddMessageFilter(new AldaTor.MessageFilter());
        return new MainForm();
    }
}
