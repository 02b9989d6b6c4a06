using DrameVo.Data.Enums.AlertMagic;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

/// <summary>
/// Comment specs are held by both IncidentSpecConfig and ProblemSpecConfig.
/// EventManagerCommentSpecId defaults to 0, and UniqueId gets a fresh Guid per new instance, so two
/// instances built in code do not share an identity unless one is assigned.
/// </summary>
public class CommentSpecConfig
{
    public int EventManagerCommentSpecId { get; set; }

    public string Name { get; set; } = string.Empty;

    public string Body { get; set; } = string.Empty;

    public string Comment { get; set; } = string.Empty;

    /// <summary>
    /// Processing condition is an expression that evaluates to true or false. When false then the comment
    /// spec is skipped.
    /// </summary>
    public string Condition { get; set; } = string.Empty;

    public string Subject { get; set; } = string.Empty;

    public EventManagerCommentType Type { get; set; }

    /// <summary>
    /// Indicates whether the processing chain should be terminated if the condition is met.
    /// </summary>
    public bool StopProcessingIfConditionMet { get; set; }

    public Guid UniqueId { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Add an override type hint as an optional extra part of the type specification,
    /// e.g. for the Graph scenario type,
    /// Type = EventManagerCommentType.Message and OverrideType = Graph.
    /// </summary>
    public string? OverrideType { get; set; }

    /// <summary>
    /// For some comment types we would want a payload, e.g. when posting events to a messaging system,
    /// this payload is Json content.
    /// </summary>
    public string? Payload { get; set; }
}
