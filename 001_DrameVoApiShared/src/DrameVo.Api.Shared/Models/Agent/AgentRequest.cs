/*
 * Carries one agent request and its answer in one object: the caller fills in the connection,
 * request type, content, input variables and timeout, and the answer comes back as response type,
 * columns, scalar, rows JSON, exception, output variables and log items.
 */
using System.Collections.ObjectModel;

namespace DrameVo.Api.Shared.Agent;

public class AgentRequest
{
    /// <summary>
    /// Each new instance gets a fresh Guid unless it is overwritten.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    public int? TenantId { get; set; }

    public int ConnectionId { get; set; }

    public string? Content { get; set; }

    /// <summary>
    /// Defaults to 5000 ms, which is five seconds.
    /// </summary>
    public int TimeoutMs { get; set; } = 5000;

    public AgentRequestType Type { get; set; }

    public string? InputVariablesJson { get; set; }

    public AgentResponseType AgentResponseType { get; set; }

    public List<TableColumnSpecification>? ResponseColumns { get; set; }

    public string? ResponseScalar { get; set; }

    public string? ResponseRowsJson { get; set; }

    public ExceptionModel? Exception { get; set; }

    public string? ResponseOutputVariablesJson { get; set; }

    public Collection<AgentLogItem> ResponseLogItems { get; set; } = [];

    public AgentExtraConfiguration AgentConfiguration { get; set; } = new();
}
