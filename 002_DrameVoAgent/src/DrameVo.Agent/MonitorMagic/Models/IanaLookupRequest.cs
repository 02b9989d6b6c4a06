namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the organisation that owns an IANA enterprise number.
/// </summary>
public class IanaLookupRequest : MonitorMagicRequest
{
    public required int IanaNumber { get; init; }
}
