using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>Check box that can remember its checked state per user.</summary>
    public class WCheckBox : CheckBox
    {
        private WUserOption databaseOption = new WUserOption();

        public bool WRememberCheckState { get; set; }

        /// <summary>Loads the remembered state.</summary>
        /// <param name="ParentName">Parent name</param>
        public void InitialiseUserOptions(string ParentName)
        {
            if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty && WRememberCheckState)
            {
                databaseOption = new WUserOption(ParentName + this.Name + " Checked", Checked);
                Checked = databaseOption.ValBool;
            }
        }

        /// <summary>Saves the check box user setting.</summary>
        public void SaveOptions()
        {
            if (WRememberCheckState)
                databaseOption.ValBool = Checked;
        }
    }
}
