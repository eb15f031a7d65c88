public sealed class  EntryViewer
{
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

	public EntryViewer(System.Data.SqlClient.SqlConnection store_connectionAldaTor,
					Defaults.ReportKind store_systemDatabaseType,
					System.DateTime store_systemDatabaseDate,
					Defaults.FilterOptions store_dataSetType,
					System.Collections.Generic.List<int> store_personnelNumbers,
					System.Collections.Generic.List<string> store_sysDatabases)
	{
		ChangeRecord requestItem = new ChangeRecord(store_connectionAldaTor,
										store_systemDatabaseType,
										store_systemDatabaseDate,
										store_dataSetType,
										store_personnelNumbers,
										store_sysDatabases);
		mRequestItems.Add(requestItem);
	}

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
					Defaults.ReportKind store_systemDatabaseType,
					System.DateTime store_systemDatabaseDate,
					Defaults.FilterOptions store_dataSetType,
					System.Collections.Generic.List<int> store_personnelNumbers,
					System.Collections.Generic.List<string> store_sysDatabases)
	{
		ChangeRecord requestItem = new ChangeRecord(store_connectionAldaTor,
										store_systemDatabaseType,
										store_systemDatabaseDate,
										store_dataSetType,
										store_personnelNumbers,
										store_sysDatabases);
		mRequestItems.Add(requestItem);
		ShowEntries();
	}

	private void  ShowEntries()
	{
		string aldaTorConnection;
		Defaults.ReportKind databaseType;
		System.DateTime databaseDate;
		Defaults.FilterOptions dataSetType;
		System.Collections.Generic.List<int> personnelNumbers;
		System.Collections.Generic.List<string> sysDatabases;

		foreach (ChangeRecord item in mRequestItems)
		{
			aldaTorConnection = item.ConnectionAldaTor().ConnectionString;
			databaseType = item.SystemDatabaseType();
			databaseDate = item.SystemDatabaseDate();
			dataSetType = item.DataSetType();
			personnelNumbers = item.PersonnelNumbers();
			sysDatabases = item.SysDatabases();

			ResultWindow duplicationShell = new ResultWindow(aldaTorConnection,
										databaseType,
										databaseDate,
										dataSetType,
										personnelNumbers,
										sysDatabases);
			duplicationShell.Show();

		}
	}
}
