// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms): a plain
// control that keeps the properties APT sets and renders nothing.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None,
        GroupTree,
        ParameterPanel
    }

    public class CrystalReportViewer : Control
    {
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool EnableDrillDown { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public void Zoom(int zoomLevel)
        {
        }

        /// <summary>Exports nothing: there is no renderer to offer the export formats.</summary>
        public void ExportReport()
        {
        }
    }
}
