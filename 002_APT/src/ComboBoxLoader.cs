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
			this.AddBlankItem(Cmb);
			this.PopulateCmb(Cmb);
		}
	}

	/// <summary>
	/// Adds the loaded items the combo box does not hold yet.
	/// </summary>
	private void PopulateCmb(WComboBox Cmb)
	{
		foreach (ComboItem item in this.loadedItems)
		{
			if (!Cmb.Items.Contains(item))
			{
				Cmb.Items.Add(item);
			}
		}
	}

	/// <summary>
	/// Gives an empty combo box one blank entry, so a first selection is always possible.
	/// </summary>
	private void AddBlankItem(WComboBox Cmb)
	{
		this.loadedItems.Add(new ComboItem(string.Empty, 0));
	}

	// Fields
	protected List<ComboItem> loadedItems = new List<ComboItem>();
}
