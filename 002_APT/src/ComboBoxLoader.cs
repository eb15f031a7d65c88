using System.Collections.Generic;
using System.Windows.Forms;
using AldaTor;

public sealed partial class ComboBoxLoader
{
	// Methods
	public ComboBoxLoader(WComboBox Cmb)
	{
		this.PopulateCmb(Cmb);
		if (Cmb.Items.Count == 0)
		{
			this.AddTempUsers(Cmb);
			this.PopulateCmb(Cmb);
		}
	}

	// Fields
	protected List<ComboItem> loadedItems = new List<ComboItem>();
}
