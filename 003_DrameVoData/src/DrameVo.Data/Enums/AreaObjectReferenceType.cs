/*
 * Lists access areas numbered 0 to 7, each with a Description label ending in "Access".
 * ReportStudio is 0 and therefore also the default value of this type.
 */
using System.ComponentModel;

namespace DrameVo.Data
{
    public enum AreaObjectReferenceType
    {
        [Description("Report Studio Access")]
        ReportStudio = 0,

        [Description("Report Schedules Access")]
        ReportSchedules = 1,

        [Description("Files Access")]
        Files = 2,

        [Description("Report Template Library Access")]
        ReportTemplateLibrary = 3,

        [Description("Dashboards Access")]
        Dashboards = 4,

        [Description("Widgets Access")]
        Widgets = 5,

        [Description("Feedback Access")]
        Feedback = 6,

        [Description("API Tokens Access")]
        APITokens = 7
    }
}
