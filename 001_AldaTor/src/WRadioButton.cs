using System;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>Radio button with defaults</summary>
    public class WRadioButton : RadioButton
    {
        private bool disposed = false;
        private bool wRememberCheckState = false;
        WUserOption databaseOption = new WUserOption();

        /// <summary>Standard constructor</summary>
        public WRadioButton()
        {
        }

        /// <summary>Throws if the control has already been disposed</summary>
        public void Free()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("Check.Free");
            }
        }

        /// <summary>Disposes of this class by calling the Dispose(bool).</summary>
        public new void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>Finaliser</summary>
        ~WRadioButton()
        {
            Dispose(false);
        }

        /// <summary>Used by Dispose().</summary>
        /// <param name="disposedStatus">True when called from Dispose(); false when called from the finaliser.</param>
        protected override void Dispose(bool disposedStatus)
        {
            if (!disposed)
            {
                disposed = true;
                SaveOptions();
            }
            base.Dispose(disposedStatus);
        }


        /// <summary>Default radio button checked state?</summary>
        /// <returns>rememberedCheckState</returns>        
        public bool WRememberCheckState
        {
            get
            {
                return wRememberCheckState;
            }
            set
            {
                wRememberCheckState = value;
            }
        }

        /// <summary>Initialises the user options and default settings.</summary>
        /// <param name="ParentName">Parent name</param>
        public void InitialiseUserOptions(string ParentName)
        {
            if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty && wRememberCheckState == true)
            {
                databaseOption = new WUserOption(ParentName + this.Name + " Checked", WUserOption.Type.Bool);
                Checked = databaseOption.ValBool;
            }

        }

        /// <summary>Saves the radio button user setting.</summary>
        public void SaveOptions()
        {
            if (wRememberCheckState == true)
            {
                databaseOption.ValBool = Checked;
            }
        }
    }
}
