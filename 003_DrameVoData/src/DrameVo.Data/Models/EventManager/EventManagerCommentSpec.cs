using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Enums.AlertMagic;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;




/// <summary>
/// abstract parent for EventManagerIncidentCommentSpec and EventManagerProblemCommentSpec.
/// </summary>
public abstract class EventManagerCommentSpec : EventManagerSpec
{
    
    /// <summary>
    /// If true, stops processing any further comment specs once this one's condition is met
    /// </summary>
    [Comment("If true, stops processing any further comment specs once this one's condition is met")]
    public bool StopProcessingIfConditionMet { get; set; }
   
    /// <summary>
    /// Identifies the override handler/format to use for the comment, required when Type is Override
    /// </summary>
    [Comment("Identifies the override handler/format to use for the comment, required when Type is Override")]
    public string OverrideType { get; set; }
    
    /// <summary>
    /// Override-specific payload content, required when Type is Override
    /// </summary>
    [Comment("Override-specific payload content, required when Type is Override")]
    public string Payload { get; set; }

    /// <summary>
    /// Whether this spec produces a Default (Subject/Body) or Override (OverrideType/Payload) comment
    /// </summary>
    [Comment(
        "Whether this spec produces a Default (Subject/Body) or Override (OverrideType/Payload) comment")]
    public EventManagerCommentType Type { get; set; }
    
    /// <summary>
    /// Comment subject/title text, required when Type is Default
    /// </summary>
    [Comment("Comment subject/title text, required when Type is Default")]
    public string Subject { get; set; }= string.Empty;
    
    /// <summary>
    /// Comment body text, required when Type is Default
    /// </summary>
    [Comment("Comment body text, required when Type is Default")]
    public string Body { get; set; }= string.Empty;
}
