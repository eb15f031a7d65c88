/*
 * Models one entry for a list or combo box that shows a caption while code reads back up to six
 * integers, a flag, a string and a decimal. The overloaded constructors fill the integers from the
 * left and set the rest to zero. The flag, string and decimal are set only through their
 * properties.
 */
#region wListItem
public class wListItem
{
    /// <summary>
    /// Caption returned by ToString; with no public property, it can change after construction only
    /// in a subclass.
    /// </summary>
    protected string text;

    #region Constructors
    /// <summary>
    /// Every constructor assigns all six integers, so an omitted value reads as 0; new
    /// wListItem("Red", 3, 7) gives ItemValue 3, ItemValue2 7 and ItemValue3 through ItemValue6 0.
    /// </summary>
    public wListItem(string Text)
    {
        text = Text;
        itemValue = 0;
        itemValue2 = 0;
        itemValue3 = 0;
        itemValue4 = 0;
        itemValue5 = 0;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = 0;
        itemValue3 = 0;
        itemValue4 = 0;
        itemValue5 = 0;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue, int ItemValue2)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = ItemValue2;
        itemValue3 = 0;
        itemValue4 = 0;
        itemValue5 = 0;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue, int ItemValue2, int ItemValue3)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = ItemValue2;
        itemValue3 = ItemValue3;
        itemValue4 = 0;
        itemValue5 = 0;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue, int ItemValue2, int ItemValue3, int ItemValue4)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = ItemValue2;
        itemValue3 = ItemValue3;
        itemValue4 = ItemValue4;
        itemValue5 = 0;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue, int ItemValue2, int ItemValue3, int ItemValue4, int ItemValue5)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = ItemValue2;
        itemValue3 = ItemValue3;
        itemValue4 = ItemValue4;
        itemValue5 = ItemValue5;
        itemValue6 = 0;
    }
    public wListItem(string Text, int ItemValue, int ItemValue2, int ItemValue3, int ItemValue4, int ItemValue5, int ItemValue6)
    {
        text = Text;
        itemValue = ItemValue;
        itemValue2 = ItemValue2;
        itemValue3 = ItemValue3;
        itemValue4 = ItemValue4;
        itemValue5 = ItemValue5;
        itemValue6 = ItemValue6;
    }
    #endregion

    /// <summary>
    /// The fields are protected, so subclasses can change them without the public setters, which
    /// accept any int unchecked.
    /// </summary>
    protected int itemValue;
    public int ItemValue { get { return itemValue; } set { itemValue = value; } }

    protected int itemValue2;
    public int ItemValue2 { get { return itemValue2; } set { itemValue2 = value; } }

    protected int itemValue3;
    public int ItemValue3 { get { return itemValue3; } set { itemValue3 = value; } }

    protected int itemValue4;
    public int ItemValue4 { get { return itemValue4; } set { itemValue4 = value; } }

    protected int itemValue5;
    public int ItemValue5 { get { return itemValue5; } set { itemValue5 = value; } }

    protected int itemValue6;
    public int ItemValue6 { get { return itemValue6; } set { itemValue6 = value; } }

    /// <summary>
    /// No constructor sets this, so it starts false, the string starts null and the decimal 0 until
    /// assigned.
    /// </summary>
    protected bool itemBoolValue;
    public bool ItemBoolValue { get { return itemBoolValue; } set { itemBoolValue = value; } }

    protected string itemStringValue;
    public string ItemStringValue { get { return itemStringValue; } set { itemStringValue = value; } }

    protected decimal itemDecimalValue;
    public decimal ItemDecimalValue { get { return itemDecimalValue; } set { itemDecimalValue = value; } }

    /// <summary>
    /// Windows Forms list controls show an item through ToString when no display member is set, so
    /// this caption is what the user sees.
    /// </summary>
    public override string ToString()
    {
        return text;
    }
}
#endregion
