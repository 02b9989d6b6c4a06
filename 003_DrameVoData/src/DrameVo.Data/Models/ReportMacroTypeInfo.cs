using Microsoft.EntityFrameworkCore;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// Represents descriptive information about a specific macro type
/// </summary>
[DisableAuditing]
public class ReportMacroTypeInfo : NamedItem
{
    /// <summary>
    /// The macro type (e.g. DateRange, FileTable) this info record describes
    /// </summary>
    [Comment("The macro type (e.g. DateRange, FileTable) this info record describes")]
    public ReportMacroType ReportMacroType { get; set; }
}
