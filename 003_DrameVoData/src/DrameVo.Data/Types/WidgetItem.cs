namespace DrameVo.Data;

/// <summary>
/// Base type stored with an EF Core discriminator. One type serves both diagram nodes and the
/// connectors drawn between them. WidgetNode derives from it.
/// </summary>
public class WidgetItem : NamedItem
{
    /// <summary>
    /// EF Core discriminator value identifying the concrete node/connector
    /// subtype this row represents
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("EF Core discriminator value identifying the concrete node/connector subtype this row represents")]
    public string Discriminator { get; set; } = string.Empty;

    /// <summary>
    /// Initializes all four inverse collections, so a newly constructed item never exposes them as
    /// null.
    /// </summary>
    public WidgetItem()
    {
        InverseWidgetNode1 = new System.Collections.Generic.List<WidgetItem>();
        InverseWidgetNode1Id1Navigation = new System.Collections.Generic.List<WidgetItem>();
        InverseWidgetNode2 = new System.Collections.Generic.List<WidgetItem>();
        InverseWidgetNode2Id1Navigation = new System.Collections.Generic.List<WidgetItem>();
    }

    /// <summary>
    /// The type of LogicMonitor topology entity (device, group, service, etc.) that
    /// LogicMonitorNodeId identifies for this item
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("The type of LogicMonitor topology entity (device, group, service, etc.) that LogicMonitorNodeId identifies for this item")]
    public TopologyNodeType LogicMonitorNodeType { get; set; }

    /// <summary>
    /// ID of the LogicMonitor entity, of type LogicMonitorNodeType, that this widget
    /// item visualizes
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("ID of the LogicMonitor entity, of type LogicMonitorNodeType, that this widget item visualizes")]
    public int LogicMonitorNodeId { get; set; }

    /// <summary>
    /// Horizontal position of this item within the widget's diagram, expressed as a
    /// percentage of the diagram width
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Horizontal position of this item within the widget's diagram, expressed as a percentage of the diagram width")]
    public double? XpositionPercent { get; set; }

    /// <summary>
    /// Vertical position of this item within the widget's diagram, expressed as a
    /// percentage of the diagram height
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Vertical position of this item within the widget's diagram, expressed as a percentage of the diagram height")]
    public double? YpositionPercent { get; set; }

    /// <summary>
    /// Foreign key reference to the Widget (topology map) that this item belongs to
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Widget (topology map) that this item belongs to")]
    public int WidgetId { get; set; }

    /// <summary>
    /// Foreign key reference to the WidgetItem forming one endpoint of a connector
    /// drawn between two topology map items
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the WidgetItem forming one endpoint of a connector drawn between two topology map items")]
    public int? WidgetNode1Id { get; set; }

    /// <summary>
    /// Foreign key reference to the WidgetItem forming the other endpoint of a
    /// connector drawn between two topology map items
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the WidgetItem forming the other endpoint of a connector drawn between two topology map items")]
    public int? WidgetNode2Id { get; set; }

    /// <summary>
    /// Foreign key reference to a second WidgetItem endpoint alongside WidgetNode1Id;
    /// the distinct purpose of this duplicate relationship is not established elsewhere
    /// in the codebase
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Foreign key reference to a second WidgetItem endpoint alongside WidgetNode1Id; the distinct purpose of this duplicate relationship is not established elsewhere in the codebase")]
    public int? WidgetNode1Id1 { get; set; }

    /// <summary>
    /// Foreign key reference to a second WidgetItem endpoint alongside WidgetNode2Id;
    /// the distinct purpose of this duplicate relationship is not established elsewhere
    /// in the codebase
    /// </summary>
    [Microsoft.EntityFrameworkCore.Comment("Foreign key reference to a second WidgetItem endpoint alongside WidgetNode2Id; the distinct purpose of this duplicate relationship is not established elsewhere in the codebase")]
    public int? WidgetNode2Id1 { get; set; }

    /// <summary>
    /// The Widget (topology map) this item belongs to (EF Core navigation property).
    /// </summary>
    public virtual Widget Widget { get; set; } = null!;

    /// <summary>
    /// The WidgetItem forming one endpoint of this connector (EF Core navigation property).
    /// </summary>
    public virtual WidgetItem? WidgetNode1 { get; set; }

    /// <summary>
    /// Duplicate navigation to the same WidgetItem endpoint as WidgetNode1 (EF Core navigation property).
    /// </summary>
    public virtual WidgetItem? WidgetNode1Id1Navigation { get; set; }

    /// <summary>
    /// The WidgetItem forming the other endpoint of this connector (EF Core navigation property).
    /// </summary>
    public virtual WidgetItem? WidgetNode2 { get; set; }

    /// <summary>
    /// Duplicate navigation to the same WidgetItem endpoint as WidgetNode2 (EF Core navigation property).
    /// </summary>
    public virtual WidgetItem? WidgetNode2Id1Navigation { get; set; }

    /// <summary>
    /// Other connector widget items that consider this item to be their first endpoint (EF Core navigation property).
    /// </summary>
    public virtual System.Collections.Generic.ICollection<WidgetItem> InverseWidgetNode1 { get; set; }

    /// <summary>
    /// Other connector widget items that consider this item to be their first endpoint, via the duplicate navigation relationship (EF Core navigation property).
    /// </summary>
    public virtual System.Collections.Generic.ICollection<WidgetItem> InverseWidgetNode1Id1Navigation { get; set; }

    /// <summary>
    /// Other connector widget items that consider this item to be their second endpoint (EF Core navigation property).
    /// </summary>
    public virtual System.Collections.Generic.ICollection<WidgetItem> InverseWidgetNode2 { get; set; }

    /// <summary>
    /// Other connector widget items that consider this item to be their second endpoint, via the duplicate navigation relationship (EF Core navigation property).
    /// </summary>
    public virtual System.Collections.Generic.ICollection<WidgetItem> InverseWidgetNode2Id1Navigation { get; set; }
}
