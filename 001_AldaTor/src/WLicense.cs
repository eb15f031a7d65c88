namespace AldaTor
{
    /// <summary>
    /// The licence a product holds, as WCLicensing last read or received it. DayCreditsLeft holds
    /// the ticks of the day the licence runs out.
    /// </summary>
    public class WLicense
    {
        public string Name = string.Empty;
        public string Company = string.Empty;
        public int CustomerNumber;
        public int DistributorNumber;
        public int CreditsLeft;
        public long DayCreditsLeft;
    }
}
