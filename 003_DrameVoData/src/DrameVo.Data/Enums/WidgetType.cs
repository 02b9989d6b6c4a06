namespace DrameVo.Data;

/// <summary>
/// The kind of visualization a widget renders.
/// </summary>
public enum WidgetType
{
    BarChart,
    LineChart,
    TopologyMap,
    LogicMonitorStatusDiagram
}
