// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): no renderer,
// only the members APT's report classes call; a report holds empty section and parameter lists.
using System.Collections.Generic;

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

        /// <summary>Prints nothing: there is no renderer.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }
}
