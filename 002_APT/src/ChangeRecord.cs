/*
 * Bundles the settings for one generation run: a database connection, the report kind, a start
 * date, a filter, and lists of item IDs and names, each exposed through get and set method pairs.
 * Nothing is validated. Lists are stored and returned by reference, so a change a caller makes to
 * a list is seen through this object.
 */
using System;
using System.Collections.Generic;

using static Defaults;
using AldaTor;
using System.Data.SqlClient;

#region MIF Generation Class
/// <summary>
/// Holds the settings used to create the MIF Files
/// </summary>
public sealed class ChangeRecord {
	#region VARIABLES

	private SqlConnection connection;
	private Defaults.ReportKind mode; // asidie or full audit
	private DateTime startTime;
	private Defaults.FilterOptions filter; // Application
	private List <int> itemIds = new List<int>(); // Group of computers
	private List <string> itemNames = new List<string>(); // Group of PCNames

	#endregion

	#region CONSTRUCTORS
	/// <summary>
	/// Leaves the connection null, the start time at DateTime.MinValue and both lists empty.
	/// </summary>
	public ChangeRecord() {}
	/// <summary>
	/// Replaces the default empty lists with the caller's lists, which may be null.
	/// </summary>
	public ChangeRecord(SqlConnection prCon, Defaults.ReportKind prKind, DateTime prStartDate, Defaults.FilterOptions prFilter, List <int> prItemIds, List <string> prItemNames)  {
		this.connection		= prCon;
		this.mode		= prKind;
		this.startTime		= prStartDate;
		this.filter		= prFilter;
		this.itemIds		= prItemIds;
		this.itemNames		= prItemNames;
	}
	#endregion

	#region ACCESSORS

	public SqlConnection GetConnection() {
		return this.connection;
	}

	public void SetConnection(SqlConnection value) {
		this.connection = value;
	}

	public Defaults.ReportKind GetMode() {
		return this.mode;
	}

	public void SetMode(Defaults.ReportKind value) {
		this.mode = value;
	}

	public DateTime GetStartTime() {
		return this.startTime;
	}

	public void SetStartTime(DateTime value) {
		this.startTime = value;
	}

	public Defaults.FilterOptions GetFilter() {
		return this.filter;
	}

	public void SetFilter(Defaults.FilterOptions value) {
		this.filter = value;
	}

	public List <int> GetItemIds() {
		return this.itemIds;
	}

	public void SetItemIds(List <int> value) {
		this.itemIds = value;
	}

	public List <string> GetItemNames() {
		return this.itemNames;
	}

	/// <summary>
	/// This SetItemIds overload replaces the names list, not the IDs.
	/// </summary>
	public void SetItemIds(List <string> value) {
		this.itemNames = value;
	}

	#endregion

}
#endregion
