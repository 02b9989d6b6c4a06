/*
 * Holds one named hush rule: device selection expressions, a data source, instance regexes and
 * alert thresholds, plus a check that at least one instance regex is set.
 */
using System;
using System.Collections.Generic;

namespace DrameVo.Data.Hush;

public class LogicMonitorHushConfiguration {
    public required string Name { get; set; }
    /// <summary>
    /// Because the property is required, each object initializer must set it, so the default of
    /// true is overwritten there.
    /// </summary>
    public required bool IsEnabled { get; set; } = true;

    public required int? MaxDeviceCount { get; set; }
    public required string DeviceAppliesTo { get; set; }
    public required string DeviceApplyThresholdAppliesTo { get; set; }
    public required string DataSource { get; set; }

    public required string AlertingEnabledInstanceDescriptionRegex { get; set; }
    public required string AlertingEnabledInstanceDisplayNameRegex { get; set; }

    public required IReadOnlyCollection<LogicMonitorHushAlertThreshold> AlertThresholds { get; set; } = [];

    internal void Validate() {
        // Fails only when both regexes are null, so setting either one is enough.
        if (AlertingEnabledInstanceDescriptionRegex == null && AlertingEnabledInstanceDisplayNameRegex == null) {
            throw new FormatException("AlertingEnabledInstanceDescriptionRegex or AlertingEnabledInstanceNameRegex (or both) should be set");
        }
    }
}
