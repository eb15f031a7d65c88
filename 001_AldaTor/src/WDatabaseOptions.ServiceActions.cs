namespace AldaTor
{
    public partial class WDatabaseOptions
    {
        /// <summary>
        /// What EnableSQLExpressInstanceForCLR_ControlSQLService does with the instance's service.
        /// </summary>
        public enum SQLServiceActions
        {
            MakeSureServiceStarted,
            Stop,
            StopThenRestart
        }
    }
}
