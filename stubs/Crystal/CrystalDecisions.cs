// Stand-in of Crystal Reports (CrystalDecisions), which is not rebuilt here: a report document with
// the five standard sections of a report and the cache contract, and no layout or rendering.
using System;
using System.ComponentModel;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
    }

    public class ReportDefinition
    {
        public Section[] Sections { get; } =
        {
            new Section("ReportHeader"), new Section("PageHeader"), new Section("Details"),
            new Section("ReportFooter"), new Section("PageFooter"),
        };
    }

    public class Section
    {
        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; }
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
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }
}

namespace CrystalDecisions.Shared
{
    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}
