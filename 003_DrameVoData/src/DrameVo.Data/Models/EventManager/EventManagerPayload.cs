using DrameVo.Data.Enums.AlertMagic;
using Microsoft.EntityFrameworkCore;
using PayloadType = DrameVo.Data.Enums.AlertMagic.PayloadType;

namespace DrameVo.Data;

/// <summary>
/// A real received payload from which incident/problem processing occurs
/// </summary>
public class EventManagerPayload : EventManagerPayloadBase
{
    /// <summary>
    /// Outcome of creating or updating an incident/problem in the Incident Management System (IMS), 
    /// stored as a string to avoid coupling DrameVo.Data to AlertMagic.Core's enum
    /// </summary>
    [Comment("Outcome of creating or updating an incident/problem in the Incident Management System (IMS), stored as a string to avoid coupling DrameVo.Data to AlertMagic.Core's enum")]
    public string ImsOutcome { get; set; }
    
    /// <summary>
    /// Outcome of processing this payload through the notification handler
    /// </summary>
    [Comment("Outcome of processing this payload through the notification handler")]
    public string NotificationHandlerResult { get; set; } = string.Empty;
    
    /// <summary>
    /// Categorizes what happened when this payload was processed (e.g. incidents created/updated or no change)
    /// </summary>
    [Comment("Categorizes what happened when this payload was processed (e.g. incidents created/updated or no change)")]
    public PayloadType PayloadType { get; set; }
    
    /// <summary>
    /// UTC date and time at which this payload was received by EventManager
    /// </summary>
    [Comment("UTC date and time at which this payload was received by EventManager")]
    public DateTimeOffset ReceivedAt { get; set; }
    
    /// <summary>
    /// Optional correlation identifier used to trace this payload through related processing and logging
    /// </summary>
    [Comment("Optional correlation identifier used to trace this payload through related processing and logging")]
    public Guid? TrackingGuid { get; set; }
    
    /// <summary>
    /// MS-21120: the problem signature from the last EventManagerIncidentSpec processing pass for this payload, 
    /// used to correlate related incidents
    /// </summary>
    [Comment("MS-21120: the problem signature from the last EventManagerIncidentSpec processing pass for this payload, used to correlate related incidents")]
    public string? LastIncidentSpecProblemSignature{ get; set; }
    
    /// <summary>
    /// MS-21120: the IMS incident ID from the last EventManagerIncidentSpec processing pass for this payload
    /// </summary>
    [Comment("MS-21120: the IMS incident ID from the last EventManagerIncidentSpec processing pass for this payload")]
    public string? LastIncidentSpecIncidentId{ get; set; }
    
    // MS-21871: Alternate Incident ID from older Notification Handler implementation
    /// <summary>
    /// MS-21871: the human-readable incident number (e.g. a Jira key such as MS-1234) from the last EventManagerIncidentSpec processing pass for this payload
    /// </summary>
    [Comment("MS-21871: the human-readable incident number (e.g. a Jira key such as MS-1234) from the last EventManagerIncidentSpec processing pass for this payload")]
    public string? LastIncidentSpecIncidentNumber{ get; set; }
}
