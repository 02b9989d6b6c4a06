/*
 * Stores one timestamped metric reading for a node, with nullable bool and long values and a state
 * string limited to 16 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data;

public class NodeMetricEntity : NamedGuidIdentifiedEntity
{
    public required Guid NodeId { get; set; }

    public required DateTime TimestampUtc { get; set; }

    public required bool? BoolValue { get; set; }

    public required long? LongValue { get; set; }

    [MaxLength(16)]
    public required string StateValue { get; set; }
}
