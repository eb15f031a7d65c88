// Stand-in for Crystal Reports shared types (CrystalDecisions.Shared and .ReportSource): the
// types APT names, with the members it calls or implements.
using System;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
    }

    public class RequestContext
    {
    }

    public class ExportOptions
    {
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}
