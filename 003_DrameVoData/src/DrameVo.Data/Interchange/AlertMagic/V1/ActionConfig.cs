/*
 * Holds one configured action step: a required Action text, a Condition with flags for stopping or
 * failing processing, an ExecutionTrigger and a per-instance Guid.
 */
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class ActionConfig
{
    public int EventManagerActionId { get; set; }

    public string Name { get; set; } = string.Empty;

    public string Comment { get; set; } = string.Empty;

    public string Condition { get; set; } = string.Empty;

    public bool StopProcessingIfConditionMet { get; set; }

    public bool FailProcessingIfActionFails { get; set; }

    [Required]
    public string Action { get; set; } = string.Empty;

    /// <summary>
    /// Plain text that defaults to "Never"; nothing here limits which values it may hold.
    /// </summary>
    public string ExecutionTrigger { get; set; } = "Never";

    public Guid UniqueId { get; set; } = Guid.NewGuid();
}
