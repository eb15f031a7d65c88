using AldaTor;
using System.IO;
using System.Diagnostics;

public sealed class ReportFileExporter
{
    private Defaults.ReportKind _Reference;
    private int _ReferenceID;
    private string TemporaryFile = WTemporaryFileLocation.Location + @"\temporary.pdf";

    public ReportFileExporter(Defaults.ReportKind pReference, int pReferenceID)
    {
        _Reference = pReference;
        _ReferenceID = pReferenceID;
    }

    public void DeleteTempFile() { if (File.Exists(TemporaryFile)) File.Delete(TemporaryFile); }

    public void OpenTempFile()
    {
        if (File.Exists(TemporaryFile))
            Process.Start(TemporaryFile);
        else TopMostMessageBox.Show("Error 2033", "Absent Report template", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    }
}
