/// <summary>
/// Holds a list of ChangeRecord objects and opens one ResultWindow per record. The constructors,
/// SetEntries and AddEntry only store records. The AndShow methods and AddNewEntry store and then
/// call ShowEntries. Because ShowEntries walks the whole list each time, adding a record after an
/// earlier show also opens fresh windows for every earlier record.
/// </summary>
public sealed class  EntryViewer
{
	/// <summary>
	/// Starts empty. The list constructor and the Set methods store the caller's list by reference,
	/// so both sides then share one list.
	/// </summary>
	private System.Collections.Generic.List<ChangeRecord> mRequestItems = new System.Collections.Generic.List<ChangeRecord>();

	public EntryViewer()
	{}

	public EntryViewer(ChangeRecord store_item)
	{
		mRequestItems.Add(store_item);
	}

	public EntryViewer(System.Collections.Generic.List<ChangeRecord> store_requestItems)
	{
		mRequestItems = store_requestItems;
	}

	/// <summary>
	/// Builds one ChangeRecord from these settings and starts the list with it; nothing is shown
	/// until a show method runs.
	/// </summary>
	public EntryViewer(System.Data.SqlClient.SqlConnection store_connectionAldaTor,
					Defaults.ReportKind store_reportKind,
					System.DateTime store_startDate,
					Defaults.FilterOptions store_filter,
					System.Collections.Generic.List<int> store_itemIds,
					System.Collections.Generic.List<string> store_itemNames)
	{
		ChangeRecord requestItem = new ChangeRecord(store_connectionAldaTor,
										store_reportKind,
										store_startDate,
										store_filter,
										store_itemIds,
										store_itemNames);
		mRequestItems.Add(requestItem);
	}

	/// <summary>
	/// Returns the held list itself, so changes made through it appear in later shows.
	/// </summary>
	public System.Collections.Generic.List<ChangeRecord> GetEntries()
	{
		return mRequestItems;
	}

	public void SetEntries(System.Collections.Generic.List<ChangeRecord> store_dataSetRequestItems)
	{
		mRequestItems = store_dataSetRequestItems;
	}

	public void AddEntry(ChangeRecord store_dataSetRequestItem)
	{
		mRequestItems.Add(store_dataSetRequestItem);
	}

	public void  ShowAll()
	{
		ShowEntries();
	}

	public void  AddEntryAndShow(ChangeRecord store_dataSetDuplicationRequestItem)
	{
		mRequestItems.Add(store_dataSetDuplicationRequestItem);
		ShowEntries();
	}

	public void  SetEntriesAndShow(System.Collections.Generic.List<ChangeRecord> store_dataSetDuplicationRequestItems)
	{
		mRequestItems = store_dataSetDuplicationRequestItems;
		ShowEntries();
	}
	public void AddNewEntry(System.Data.SqlClient.SqlConnection store_connectionAldaTor,
					Defaults.ReportKind store_reportKind,
					System.DateTime store_startDate,
					Defaults.FilterOptions store_filter,
					System.Collections.Generic.List<int> store_itemIds,
					System.Collections.Generic.List<string> store_itemNames)
	{
		ChangeRecord requestItem = new ChangeRecord(store_connectionAldaTor,
										store_reportKind,
										store_startDate,
										store_filter,
										store_itemIds,
										store_itemNames);
		mRequestItems.Add(requestItem);
		ShowEntries();
	}

	/// <summary>
	/// Reads back each record's settings and opens a non-modal ResultWindow, passing only the
	/// connection's string. An empty list opens nothing; a null list set through SetEntries makes
	/// the foreach throw.
	/// </summary>
	private void  ShowEntries()
	{
		string connectionString;
		Defaults.ReportKind reportKind;
		System.DateTime startDate;
		Defaults.FilterOptions filter;
		System.Collections.Generic.List<int> itemIds;
		System.Collections.Generic.List<string> itemNames;

		foreach (ChangeRecord item in mRequestItems)
		{
			connectionString = item.GetConnection().ConnectionString;
			reportKind = item.GetMode();
			startDate = item.GetStartTime();
			filter = item.GetFilter();
			itemIds = item.GetItemIds();
			itemNames = item.GetItemNames();

			ResultWindow resultWindow = new ResultWindow(connectionString,
										reportKind,
										startDate,
										filter,
										itemIds,
										itemNames);
			resultWindow.Show();

		}
	}
}
