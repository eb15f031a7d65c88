namespace AldaTor
{
    /// <summary>
    /// One registered product: its identity, the grace days a fresh install gets, the registration
    /// addresses and the licence it holds.
    /// </summary>
    public class WProductID
    {
        public int ID;
        public int Edition;
        public string Name;
        public string Version;
        public int GraceDays;
        public string UrlRegistration_local;
        public string UrlRegistration_web_TEST;
        public string UrlRegistration_web;
        public bool UsesSQLCLR;
        public WLicense License = new WLicense();

        public WProductID(int id, int edition, string name, string version, int graceDays, string urlRegistrationLocal, string urlRegistrationWebTest, string urlRegistrationWeb)
        {
            ID = id;
            Edition = edition;
            Name = name;
            Version = version;
            GraceDays = graceDays;
            UrlRegistration_local = urlRegistrationLocal;
            UrlRegistration_web_TEST = urlRegistrationWebTest;
            UrlRegistration_web = urlRegistrationWeb;
        }
    }
}
