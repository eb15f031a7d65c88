using System;
using System.Drawing;

public sealed partial class AppTheme
{
	// Fields
	public static int defaultFontSize = 20;
	public static Color backgroundColor = Color.White;
	public static Color panelColor = Color.FromArgb(240, 240, 240);

	private int selectedItem;
	private ItemMode itemMode;
	private DateTime lastChanged;

	public sealed class SettingsItem
	{
		public int itemId;
		public string itemName;
	}
}
