/*
 * Describes one datapoint alert expression, with optional regex filters on instance name and
 * description.
 */
namespace DrameVo.Data.Hush;

public class LogicMonitorHushAlertThreshold {
    public required string DataPointName { get; set; } = string.Empty;
    public required string AlertExpression { get; set; } = string.Empty;
    public string? InstanceNameRegex { get; set; }
    public string? InstanceDescriptionRegex { get; set; }
}
