/*
 * Fetches a stored document for a report kind and id through a stored procedure, writes its bytes
 * to a fixed temporary PDF path and opens that file with its default program. OpenTempFile drives
 * the flow: the export first deletes any earlier file, so the existence check afterwards is true
 * only when a row was found and written.
 */
using AldaTor;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;

public sealed class ReportFileExporter
{
    private Defaults.ReportKind _Kind;
    private int _Id;
    /// <summary>
    /// Every instance shares this one path, so each export replaces the previous file.
    /// </summary>
    private string TemporaryFile = WTemporaryFileLocation.Location + @"\temporary.pdf";

    public ReportFileExporter(Defaults.ReportKind pKind, int pId)
    {
        _Kind = pKind;
        _Id = pId;
    }

    public void DeleteTempFile() { if (File.Exists(TemporaryFile)) File.Delete(TemporaryFile); }

    public void OpenTempFile()
    {
        ExportTempFile();
        if (File.Exists(TemporaryFile))
            Process.Start(TemporaryFile);
        else TopMostMessageBox.Show("Error 2033", "Absent Report template", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    }

    /// <summary>
    /// Writes the latest document a batch run made for this kind and id (apt_Document_Select) to
    /// the temporary file; leaves none when there is none.
    /// </summary>
    void ExportTempFile()
    {
        DeleteTempFile();
        try
        {
            SqlCommand command = new SqlCommand("apt_Document_Select", WDatabaseOptions.sqlConAldaTor);
            command.CommandType = CommandType.StoredProcedure;
            // For example, ReportKind.FullAudit is sent as the text FullAudit.
            command.Parameters.Add("@Kind", SqlDbType.VarChar, 50).Value = _Kind.ToString();
            command.Parameters.Add("@Id", SqlDbType.Int).Value = _Id;
            if (WDatabaseOptions.SqlConAldaTorOpen())
            {
                SqlDataReader reader = command.ExecuteReader();
                // Only the first row is used, and its second column must hold the document bytes.
                if (reader.Read())
                    File.WriteAllBytes(TemporaryFile, (byte[])reader[1]);
                reader.Close();
            }
        }
        catch (System.Exception ex)
        {
            WError.Show(System.Environment.StackTrace, ex, 1000);
        }
        finally
        {
            WDatabaseOptions.SqlConAldaTorClose();
        }
    }
}
