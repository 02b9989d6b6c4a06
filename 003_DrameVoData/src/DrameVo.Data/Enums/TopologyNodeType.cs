namespace DrameVo.Data;

/// <summary>
/// The type of LogicMonitor topology entity.
/// </summary>
public enum TopologyNodeType
{
    Device,
    Group,
    Service
}
