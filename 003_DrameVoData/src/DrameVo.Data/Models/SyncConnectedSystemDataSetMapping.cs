/*
 * Describes one field mapping inside a connected-system DataSet, pairing an expression on the
 * system side with one on the internal state side. EF Core stores it as a row whose column
 * comments come from the [Comment] attributes, and the row joins its parent DataSet through
 * DataSetId.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncConnectedSystemDataSetMapping : NamedItem
{
    /// <summary>
    /// Navigation to the parent DataSet, paired with DataSetId below. It is nullable and virtual,
    /// so it stays null unless loaded and can be lazy-loaded when EF Core proxies are enabled.
    /// </summary>
    public virtual SyncConnectedSystemDataSet? DataSet { get; set; }

    [Comment("Foreign key reference to the SyncConnectedSystemDataSet that this field mapping belongs to")]
    public int DataSetId { get; set; }

    [Comment("Whether this field mapping is actively applied during synchronization")]
    public bool IsEnabled { get; set; }

    [Comment("The direction this mapping applies to - In (system to state), Out (state to system), Join (used for matching), or Disabled")]
    public SyncConnectedSystemDataSetMappingDirection Direction { get; set; }

    [Comment("The expression evaluated against the Connected System's item to produce or consume this mapped field's value")]
    public string? SystemExpression { get; set; }

    [Comment("The expression evaluated against the internal Sync state item to produce or consume this mapped field's value")]
    public string? StateExpression { get; set; }

    [Comment("An NCalc expression that determines whether this mapping is applied; defaults to true when empty (imported from Mapping.ConditionExpression)")]
    public string? ConditionExpression { get; set; }

    [Comment("An optional function expression executed when the system and state expressions differ (imported from Mapping.FunctionExpression)")]
    public string? FunctionExpression { get; set; }

    [Comment("If present, targets the outbound object field for this mapping (imported from Mapping.SystemOutField)")]
    public string? SystemOutField { get; set; }
}
