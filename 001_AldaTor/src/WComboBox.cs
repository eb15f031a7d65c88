/*
 * A combo box that can remember its selected index. InitialiseUserOptions binds a WUserOption,
 * keyed by parent name plus control name plus "-Selection", and restores the stored index. Dispose
 * later writes the current index back through SaveOptions.
 */
using System;
using System.Windows.Forms;

namespace AldaTor
{
	/// <summary>
	/// Summary description for WComboBox.
	/// </summary>
	public class WComboBox : System.Windows.Forms.ComboBox
	{
		private bool isDisposed;
		private bool rememberSelectedItem = false;

		WUserOption opt = new WUserOption();
		
		public WComboBox()
		{
		}

		public void Free()
		{
			if (isDisposed == true) throw new ObjectDisposedException("WComboBox");
		}

		public void Dispose()
		{
			Dispose(true);
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		~WComboBox()
		{
			Dispose(false);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (isDisposed == false)
			{
				// The flag is set before saving, so repeated Dispose calls save only once.
				isDisposed = true;
				SaveOptions();
			}
			base.Dispose(disposing);
		}

		#region "WinControl specials"		
	
		public bool WRememberSelectedItem
		{
			get {return rememberSelectedItem;}
			set {rememberSelectedItem = value;}
		}
		
		public void InitialiseUserOptions(string ParentName)
		{
			if (WDatabaseOptions.OrganisationName != null)
			if (WDatabaseOptions.OrganisationName.Trim() != string.Empty)
			if (rememberSelectedItem)
			{
				opt = new WUserOption(ParentName + this.Name + "-Selection", WUserOption.Type.Int);
				if (this.Items.Count > 0)
				{
					if (opt.ValInt >= 0)
					{
						// A stored index outside the current item range is dropped by the empty
						// catch.
						try {this.SelectedIndex = opt.ValInt;} catch {}
					}
				}
			}
		}
	
		public void SaveOptions()
		{
			if (rememberSelectedItem)
			{
				// -1 marks "no selection", which InitialiseUserOptions skips on restore.
				opt.ValInt = -1;
						if (this.SelectedIndex >= 0) opt.ValInt = this.SelectedIndex;
			}
		}

		
		#endregion
	}
}
