/// <summary>
/// One entry of a combo box filled by ComboBoxLoader: a caption and its value.
/// </summary>
public sealed class ComboItem : wListItem
{
	public ComboItem(string Text, int ItemValue) : base(Text, ItemValue)
	{
	}
}
