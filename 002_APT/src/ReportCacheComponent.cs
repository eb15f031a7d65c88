/*
 * Supplies a fixed caching policy to a Crystal Reports cached report source: every report is
 * cacheable, expires after the library's default timeout and does not share database logon. A
 * caller uses CreateReport to get a new report that carries this component's Site, and
 * GetCustomizedCacheKey to get its cache key.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

using System.Drawing.Design;

[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
public sealed class ReportCacheComponent : System.ComponentModel.Component, ICachedReport
{
    #region  Constructor

    public ReportCacheComponent()
    {
    }
    #endregion

    // Gets or sets a value indicating whether the report can be cached.
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsCacheable
    {
        get
        {
            // The setter ignores its value, so this stays true whatever a designer or caller
            // assigns.
            return true;
        }
        set
        {
        }
    }

    // Gets or sets a value indicating whether the report should use the saved data or refresh the data when the report source is the CachedReportSource object.
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShareDBLogonInfo
    {
        get
        {
            // Fixed at false, because assignments are discarded.
            return false;
        }
        set
        {
        }
    }

    // Gets or sets a value indicating the amount of time in which the cached report object expires.
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.TimeSpan CacheTimeOut
    {
        get
        {
            // Returns the library default, and any TimeSpan assigned through the setter is
            // dropped.
            return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
        }
        set
        {
        }
    }

    // creates the instance of the ReportDocument which would be cached
    public CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
    {
        SubReport rptDoc = new SubReport();
		// Gives the new report this component's site, which is null unless the component sits in a
		// container.
		rptDoc.Site = this.Site;
        return rptDoc;
    }

    // Returns unique string associated with every different report instance
    // This can be based on ReportName or any other property of the Report
    // CachedReportSource instance uses this string to uniquely identify the report as well as refresh the report cache
    public string GetCustomizedCacheKey(RequestContext request)
    {
        // This is always null, so the key never varies with the request.
        return null;
    }

}
