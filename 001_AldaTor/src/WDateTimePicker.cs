/*
 * Extends DateTimePicker so it can remember its value per user through WUserOption. A caller sets
 * WRememberDateTime to true, then calls InitialiseUserOptions with the parent's name. That loads a
 * value stored under ParentName + Name + "DateTime", but only when
 * WDatabaseOptions.OrganisationName is set. On disposal SaveOptions writes the current Value back
 * as a string, so the remember flag must already be set by then.
 */
using System;
using System.Windows.Forms;

namespace AldaTor
{
	public class WDateTimePicker : System.Windows.Forms.DateTimePicker
	{
		#region "=== Private Variables ==="	
		private bool disposed = false;
		private bool rememberDateTime = false;
		private WUserOption UserOptionWDateTimePicker = new WUserOption();
		#endregion
            	
		#region "=== Overrideable Methods ==="
		public WDateTimePicker(){}
		/// <summary>
		/// Throws ObjectDisposedException once the control is disposed; otherwise it does nothing.
		/// </summary>
		public void Free()
		{
			if (disposed)
				throw new ObjectDisposedException("WDateTimePicker");
		}

        /// <summary>
        /// base.Dispose() calls the virtual Dispose(true) again, and the disposed flag keeps that
        /// second pass from saving twice.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            base.Dispose(); 
            GC.SuppressFinalize(this);
        }

        ~WDateTimePicker()
        {
            this.Dispose(false);
        }
		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing == true the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged 
		// resources can be disposed.
		// If disposing == false the method has been called by the
		// runtime from inside the finalizer and you should not
		// reference other objects. Only unmanaged
		// resources can be disposed.

		protected override void Dispose(Boolean disposedStatus)
		{
			// The first dispose pass saves the options, whether it comes from Dispose() or from
			// the finalizer; later passes only call the base.
			if(!disposed)
			{
				disposed = true;
				SaveOptions();
			}
			base.Dispose (disposedStatus);
		}
		#endregion
		#region "=== Properties ==="
		public bool WRememberDateTime
		{
			get { return rememberDateTime; }
			set { rememberDateTime = value; }
		}
        
		#endregion

		#region "=== Public & Private Methods ==="
        public void InitialiseUserOptions(string ParentName)
        {
            // Loading is skipped unless OrganisationName is non-blank and remembering is on, so
            // WRememberDateTime must be set before this call.
            if (WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty && rememberDateTime == true)
            {
                UserOptionWDateTimePicker = new WUserOption(ParentName + this.Name + "DateTime", WUserOption.Type.String);
                try
                {
                    // A stored string that does not parse as a date is ignored, and the picker
                    // keeps its current value.
                    this.Value = Convert.ToDateTime(UserOptionWDateTimePicker.ValString);
                }
                catch
                { }
            }
        }

        public void SaveOptions()
        {
            if (rememberDateTime == true)
            {
                // Without an earlier InitialiseUserOptions call, this writes to the WUserOption
                // created when the field was initialised.
                UserOptionWDateTimePicker.ValInt = -1;
                UserOptionWDateTimePicker.ValString = this.Value.ToString();
            }
        }
		#endregion
	}
}
