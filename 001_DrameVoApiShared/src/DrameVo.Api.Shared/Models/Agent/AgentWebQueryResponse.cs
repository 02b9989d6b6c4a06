/*
 * Result of an agent web query: body, success flag, status, headers and reason phrase.
 */
namespace DrameVo.Api.Shared.Agent;

public class AgentWebQueryResponse
{
    public string? Content { get; set; }

    public bool IsSuccess { get; set; }

    public int StatusCode { get; set; }

    public Dictionary<string, List<string>> Headers { get; init; } = [];

    public string ReasonPhrase { get; set; } = string.Empty;
}
