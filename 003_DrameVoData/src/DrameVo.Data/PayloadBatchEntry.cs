/*
 * Describes one received payload: its body, source event manager and version, outcome strings,
 * tenant, tracking GUID and last incident details. DataContract and JSON names match the property
 * names. ToEventManagerPayload maps it to an EventManagerPayload and renames several fields on the
 * way.
 */
using DrameVo.Data.Enums.AlertMagic;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class PayloadBatchEntry
{
    [DataMember(Name = "Body")]
    [JsonPropertyName("Body")]
    public string Body { get; set; } = string.Empty;

    [DataMember(Name = "EventManagerId")]
    [JsonPropertyName("EventManagerId")]
    public int EventManagerId { get; set; }

    [DataMember(Name = "EventManagerVersionId")]
    [JsonPropertyName("EventManagerVersionId")]
    public int EventManagerVersionId { get; set; }

    [DataMember(Name = "ExceptionMessage")]
    [JsonPropertyName("ExceptionMessage")]
    public string ExceptionMessage { get; set; } = string.Empty;

    /// <summary>
    /// Nullable, unlike most strings here; ToEventManagerPayload keeps a null value as null.
    /// </summary>
    [DataMember(Name = "ImsOutcome")]
    [JsonPropertyName("ImsOutcome")]
    public string? ImsOutcome { get; set; }

    [DataMember(Name = "DrameVoSystem")]
    [JsonPropertyName("DrameVoSystem")]
    public string DrameVoSystem { get; set; } = string.Empty;

    [DataMember(Name = "NotificationHandlerResult")]
    [JsonPropertyName("NotificationHandlerResult")]
    public string NotificationHandlerResult { get; set; } = string.Empty;

    [DataMember(Name = "PayloadType")]
    [JsonPropertyName("PayloadType")]
    public required PayloadType PayloadType { get; set; }

    [DataMember(Name = "ReceivedAtUtc")]
    [JsonPropertyName("ReceivedAtUtc")]
    public DateTime ReceivedAtUtc { get; set; }

    [DataMember(Name = "TenantId")]
    [JsonPropertyName("TenantId")]
    public int TenantId { get; set; }

    [DataMember(Name = "TrackingGuid")]
    [JsonPropertyName("TrackingGuid")]
    public Guid TrackingGuid { get; set; }

    [DataMember(Name = "LastIncidentSpecProblemSignature")]
    [JsonPropertyName("LastIncidentSpecProblemSignature")]
    public string? LastIncidentSpecProblemSignature { get; set; }

    [DataMember(Name = "LastIncidentSpecIncidentId")]
    [JsonPropertyName("LastIncidentSpecIncidentId")]
    public string? LastIncidentSpecIncidentId { get; set; }

    [DataMember(Name = "LastIncidentSpecIncidentNumber")]
    [JsonPropertyName("LastIncidentSpecIncidentNumber")]
    public string? LastIncidentSpecIncidentNumber { get; set; }

    /// <summary>
    /// Builds a new EventManagerPayload on each call: Body becomes BodyJson, ExceptionMessage
    /// becomes Description and ReceivedAtUtc becomes ReceivedAt. Every case-sensitive "Ok" in
    /// ImsOutcome becomes "OK", so "Ok" gives "OK" and "Okay" gives "OKay". Name is "A Payload from
    /// " plus DrameVoSystem, leaving a trailing space when the system is empty. UniqueId is a fresh
    /// GUID, so two calls on one entry give different ids. EventManagerId and TenantId are not
    /// copied.
    /// </summary>
    public EventManagerPayload ToEventManagerPayload() =>
        new()
        {
            BodyJson = Body,
            Description = ExceptionMessage,
            EventManagerVersionId = EventManagerVersionId,
            ImsOutcome = ImsOutcome?.Replace("Ok", "OK"),
            LastIncidentSpecIncidentId = LastIncidentSpecIncidentId,
            LastIncidentSpecIncidentNumber = LastIncidentSpecIncidentNumber,
            LastIncidentSpecProblemSignature = LastIncidentSpecProblemSignature,
            Name = "A Payload from " + DrameVoSystem,
            NotificationHandlerResult = NotificationHandlerResult,
            PayloadType = PayloadType,
            ReceivedAt = ReceivedAtUtc,
            TrackingGuid = TrackingGuid,
            UniqueId = Guid.NewGuid(),
        };
}
