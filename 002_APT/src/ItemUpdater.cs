using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Applies one item of a generation run (see ResultWindow): the procedure apt_Item_Update applies
/// the run's kind, start date and filter to the item or record with the given id. It opens a
/// connection of its own from the connection string, because ResultWindow runs it on a worker
/// thread.
/// </summary>
public sealed class ItemUpdater
{
	private readonly string connectionString;
	private readonly Defaults.ReportKind reportKind;
	private readonly DateTime startDate;
	private readonly int itemId;
	private readonly Defaults.FilterOptions filter;

	/// <summary>
	/// True when there is an item to apply the run to and a date to apply it from.
	/// </summary>
	public bool ALog;

	public ItemUpdater(string connection, Defaults.ReportKind kind, DateTime start, int id, Defaults.FilterOptions filterOption)
	{
		this.connectionString = connection;
		this.reportKind = kind;
		this.startDate = start;
		this.itemId = id;
		this.filter = filterOption;
		this.ALog = id > 0 && start != DateTime.MinValue;
	}

	public void Execute()
	{
		using (SqlConnection connection = new SqlConnection(this.connectionString))
		using (SqlCommand command = new SqlCommand("apt_Item_Update", connection))
		{
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add("@Kind", SqlDbType.VarChar, 50).Value = this.reportKind.ToString();
			command.Parameters.Add("@StartDate", SqlDbType.DateTime).Value = this.startDate;
			command.Parameters.Add("@Id", SqlDbType.Int).Value = this.itemId;
			command.Parameters.Add("@Filter", SqlDbType.VarChar, 50).Value = this.filter.ToString();
			connection.Open();
			command.ExecuteNonQuery();
		}
	}
}
