using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

/// <summary>
/// Makes one item's document of a batch run (see ResultWindow): renders the report template the
/// user chose for the kind (items: ConceptData.GetItemTemplate(), records: GetRecordTemplate()) for the item,
/// the run's date and filter, and stores it with them (apt_Document_Insert), where the report job
/// (ReportFileExporter) finds it. It opens a connection of its own from the connection string,
/// because ResultWindow runs it on a worker thread.
/// </summary>
public sealed class ItemUpdater
{
	private readonly string connectionString;
	private readonly Defaults.ReportKind reportKind;
	private readonly DateTime startDate;
	private readonly int itemId;
	private readonly Defaults.FilterOptions filter;
	private readonly string template;

	/// <summary>
	/// True when the kind's report template is there to render.
	/// </summary>
	public bool TemplateExists;

	public ItemUpdater(string connection, Defaults.ReportKind kind, DateTime start, int id, Defaults.FilterOptions filterOption)
	{
		this.connectionString = connection;
		this.reportKind = kind;
		this.startDate = start;
		this.itemId = id;
		this.filter = filterOption;
		this.template = kind == Defaults.ReportKind.Secondary ? ConceptData.GetItemTemplate() : ConceptData.GetRecordTemplate();
		this.TemplateExists = File.Exists(this.template);
	}

	public void Execute()
	{
		ReportDocument report = new ReportDocument();
		report.Load(this.template);
		report.SetParameterValue(0, this.itemId);
		report.SetParameterValue(1, this.startDate);
		report.SetParameterValue(2, this.filter.ToString());
		MemoryStream document = new MemoryStream();
		report.ExportToStream(ExportFormatType.PortableDocFormat).CopyTo(document);

		using (SqlConnection connection = new SqlConnection(this.connectionString))
		using (SqlCommand command = new SqlCommand("apt_Document_Insert", connection))
		{
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add("@Kind", SqlDbType.VarChar, 50).Value = this.reportKind.ToString();
			command.Parameters.Add("@Id", SqlDbType.Int).Value = this.itemId;
			command.Parameters.Add("@RunDate", SqlDbType.DateTime).Value = this.startDate;
			command.Parameters.Add("@Filter", SqlDbType.VarChar, 50).Value = this.filter.ToString();
			command.Parameters.Add("@Template", SqlDbType.VarChar, 1024).Value = this.template;
			command.Parameters.Add("@Data", SqlDbType.VarBinary, -1).Value = document.ToArray();
			connection.Open();
			command.ExecuteNonQuery();
		}
	}
}
