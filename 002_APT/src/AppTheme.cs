using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using AldaTor;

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

	public enum ItemMode
	{
		AutoExpiredUpdatesOnly,
		AutoExpiredOrSoonerCheckUpdates
	}

	/// <summary>
	/// Every record, by id and number.
	/// </summary>
	public List<SettingsItem> GetItems()
	{
		return LoadItems(DateTime.MaxValue);
	}

	/// <summary>
	/// The records whose completion date has passed by the given date or, in
	/// AutoExpiredOrSoonerCheckUpdates mode, passes within the interval's days after it.
	/// </summary>
	public List<SettingsItem> GetItems(int interval, ItemMode mode, DateTime date)
	{
		this.itemMode = mode;
		this.lastChanged = date;
		return LoadItems(mode == ItemMode.AutoExpiredUpdatesOnly ? date : date.AddDays(interval));
	}

	public IEnumerable<SettingsItem> GetOccasionsBetweenDate(int interval, ItemMode mode, DateTime date)
	{
		return GetItems(interval, mode, date);
	}

	/// <summary>
	/// Reads the main list's records (id in column 6, number in 0, completion date in 10) and keeps
	/// those due before the given date.
	/// </summary>
	private List<SettingsItem> LoadItems(DateTime dueBefore)
	{
		List<SettingsItem> items = new List<SettingsItem>();
		try
		{
			SqlCommand command = new SqlCommand("apt_RecordList_Select", WDatabaseOptions.sqlConAldaTor);
			command.CommandType = CommandType.StoredProcedure;
			if (WDatabaseOptions.SqlConAldaTorOpen())
			{
				SqlDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					if (Convert.ToDateTime(reader[10]) < dueBefore)
					{
						items.Add(new SettingsItem { itemId = Convert.ToInt32(reader[6]), itemName = reader[0].ToString() });
					}
				}
				reader.Close();
			}
		}
		catch (Exception ex)
		{
			WError.Show(Environment.StackTrace, ex, 1000);
		}
		finally
		{
			WDatabaseOptions.SqlConAldaTorClose();
		}
		return items;
	}
}
