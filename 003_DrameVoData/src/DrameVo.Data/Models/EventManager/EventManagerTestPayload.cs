using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// A payload used to author and unit test EventManager notification handling, distinct from
/// real received payloads (EventManagerPayload).
/// </summary>
public class EventManagerTestPayload : EventManagerPayloadBase
{
}
