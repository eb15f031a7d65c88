namespace AldaTor
{
    /// <summary>
    /// Cancel button that, with WRequestConfirmation, asks before unsaved changes are thrown away;
    /// a user's "do not ask again" is remembered per dialog.
    /// </summary>
    public class WCancelButton : WFinishedButton
    {
        private bool unsavedChanges;
        private WUserOption doNotAskAgainOption = new WUserOption();

        public bool WRequestConfirmation { get; set; }

        public new bool WUnsavedChangesExist
        {
            get { return unsavedChanges; }
            set
            {
                unsavedChanges = value;
                base.WUnsavedChangesExist = value;
            }
        }

        public void Initialise(string ParentName)
        {
            if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty)
            {
                doNotAskAgainOption = new WUserOption(ParentName + this.Name + " DoNotAskAgain", false);
                DoNotAskAgain = doNotAskAgainOption.ValBool;
            }
        }

        public void SaveOptions()
        {
            doNotAskAgainOption.ValBool = DoNotAskAgain;
        }

        public new bool CancelOk()
        {
            return !WRequestConfirmation || base.CancelOk();
        }
    }
}
