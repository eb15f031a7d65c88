/*
 * A typed wrapper over a second Crystal Reports ReportClass, with its own embedded report names.
 * Its getters reach ten sections and three parameter fields by fixed position. The overridden
 * property setters are empty, so the report names and NewGenerator cannot be changed from outside.
 */
using System.CodeDom.Compiler;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

public sealed class SubReport : ReportClass
{

	public SubReport() : base()
	{
	}

	/// <summary>
	/// Resolved on every read; an assigned value is dropped.
	/// </summary>
	public override string ResourceName
	{
		get
		{
			return StringResolver.ResolveString(1740136610);
		}
		set
		{
		}
	}

	public override bool NewGenerator
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Resolved on every read, and the setter ignores its value.
	/// </summary>
	public override string FullResourceName
	{
		get
		{
			return StringResolver.ResolveString(1740136586);
		}
		set
		{
		}
	}

	/// <summary>
	/// GetSectionN returns Sections[N] for N from 0 to 9, counted in the report definition's order.
	/// </summary>
	public CrystalDecisions.CrystalReports.Engine.Section GetSection0()
	{
		return base.ReportDefinition.Sections[0];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection1()
	{
		return base.ReportDefinition.Sections[1];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection2()
	{
		return base.ReportDefinition.Sections[2];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection3()
	{
		return base.ReportDefinition.Sections[3];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection4()
	{
		return base.ReportDefinition.Sections[4];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection5()
	{
		return base.ReportDefinition.Sections[5];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection6()
	{
		return base.ReportDefinition.Sections[6];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection7()
	{
		return base.ReportDefinition.Sections[7];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection8()
	{
		return base.ReportDefinition.Sections[8];
	}

	public CrystalDecisions.CrystalReports.Engine.Section GetSection9()
	{
		return base.ReportDefinition.Sections[9];
	}

    /// <summary>
    /// Returns fields by position, so the parameter order in the report decides what each getter
    /// yields.
    /// </summary>
    public IParameterField GetParameterField0()
	{
		return base.DataDefinition.ParameterFields[0];
	}

    public IParameterField GetParameterField1()
	{
		return base.DataDefinition.ParameterFields[1];
	}

    public IParameterField GetParameterField2()
	{
		return base.DataDefinition.ParameterFields[2];
	}
}
