/*
 * Keeps a panel's width and height in two per-user options. InitialiseUserOptions binds them to
 * keys made from the parent name and the panel name, and restores the stored size. SaveOptions
 * writes the current size back, and Dispose calls it once, so InitialiseUserOptions must run
 * before disposal for the size to reach those keys.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>Panel that can remember its size per user, as a splitter left it.</summary>
    public class WPanel : Panel
    {
        /// <summary>
        /// Dispose can run more than once; this flag limits the save to the first call.
        /// </summary>
        private bool disposed;
        private WUserOption myWidth = new WUserOption();
        private WUserOption myHeight = new WUserOption();

        public bool WRememberSize { get; set; }

        public void InitialiseUserOptions(string ParentName)
        {
            if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty && WRememberSize)
            {
                myWidth = new WUserOption(ParentName + this.Name + ".Width", WUserOption.Type.Int);
                myHeight = new WUserOption(ParentName + this.Name + ".Height", WUserOption.Type.Int);
                // A width or height of 0 or less, such as an option that was never saved, leaves
                // the designer size in place. A stored 0 x 300 changes nothing.
                if (myWidth.ValInt > 0 && myHeight.ValInt > 0)
                    this.Size = new Size(myWidth.ValInt, myHeight.ValInt);
            }
        }

        public void SaveOptions()
        {
            if (WRememberSize)
            {
                myWidth.ValInt = this.Width;
                myHeight.ValInt = this.Height;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
                SaveOptions();
            }
            base.Dispose(disposing);
        }
    }
}
