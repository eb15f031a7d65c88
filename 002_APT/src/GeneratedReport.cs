/// <summary>
/// Exposes a Crystal Reports report class whose resource names are resolved at run time from
/// numeric keys through StringResolver. It also gives typed shortcuts to ten layout sections and
/// three parameter fields by fixed position. The shortcuts read the base class's ReportDefinition
/// and DataDefinition collections by index.
/// </summary>
public sealed class GeneratedReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
{
    public GeneratedReport()
    {
    }
    public override string ResourceName
    {
        get
        {
            return StringResolver.ResolveString(1740131915);
        }
        // Assignments are discarded, so the getter keeps returning the resolved name whatever a
        // caller sets.
        set
        {
        }
    }
    public override bool NewGenerator
    {
        get
        {
            // Always true; writes through the empty setter have no effect.
            return true;
        }
        set
        {
        }
    }
    public override string FullResourceName
    {
        get
        {
            // Resolved from a different key than ResourceName, so the two names come from separate
            // entries.
            return StringResolver.ResolveString(1740132287);
        }
        set
        {
        }
    }
    /// <summary>
    /// Each section shortcut indexes Sections by a fixed zero-based position, so GetSection9 needs
    /// the report to define at least ten sections.
    /// </summary>
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection0()
    {
        return this.ReportDefinition.Sections[0];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection1()
    {
        return this.ReportDefinition.Sections[1];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection2()
    {
        return this.ReportDefinition.Sections[2];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection3()
    {
        return this.ReportDefinition.Sections[3];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection4()
    {
        return this.ReportDefinition.Sections[4];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection5()
    {
        return this.ReportDefinition.Sections[5];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection6()
    {
        return this.ReportDefinition.Sections[6];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection7()
    {
        return this.ReportDefinition.Sections[7];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection8()
    {
        return this.ReportDefinition.Sections[8];
    }
    public global::CrystalDecisions.CrystalReports.Engine.Section GetSection9()
    {
        return this.ReportDefinition.Sections[9];
    }
    /// <summary>
    /// Parameter shortcuts index ParameterFields the same way, so GetParameterField2 needs at least
    /// three parameters in the data definition.
    /// </summary>
    public global::CrystalDecisions.Shared.IParameterField GetParameterField0()
    {
        return this.DataDefinition.ParameterFields[0];
    }
    public global::CrystalDecisions.Shared.IParameterField GetParameterField1()
    {
        return this.DataDefinition.ParameterFields[1];
    }
    public global::CrystalDecisions.Shared.IParameterField GetParameterField2()
    {
        return this.DataDefinition.ParameterFields[2];
    }
}
