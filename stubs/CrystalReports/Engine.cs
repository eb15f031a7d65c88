// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): no renderer,
// only the members APT's report classes call; a report holds empty section and parameter lists.
// Its export is an empty one-page PDF whose comment line names the template and parameter values.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
    }

    public class ReportDefinition
    {
        public List<Section> Sections = new List<Section>();
    }

    public class DataDefinition
    {
        public List<CrystalDecisions.Shared.IParameterField> ParameterFields = new List<CrystalDecisions.Shared.IParameterField>();
    }

    public class ReportDocument : System.ComponentModel.Component
    {
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        private string fileName = "";
        private readonly SortedDictionary<int, object> parameterValues = new SortedDictionary<int, object>();

        public void Load(string filename)
        {
            fileName = filename;
        }

        public void SetParameterValue(int index, object val)
        {
            parameterValues[index] = val;
        }

        /// <summary>An empty page: there is no renderer.</summary>
        public Stream ExportToStream(CrystalDecisions.Shared.ExportFormatType formatType)
        {
            string pdf = "%PDF-1.4\n% " + fileName + " " + string.Join(" ", parameterValues.Values) + "\n"
                + "1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
                + "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n";
            return new MemoryStream(Encoding.UTF8.GetBytes(pdf));
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }
}
