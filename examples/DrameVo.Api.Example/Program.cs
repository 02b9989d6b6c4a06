using DrameVo.Api;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;

// DrameVo.Api example: signs in with an API token, sends one agent request and prints the agent's answer or the timeout.
// Usage: dotnet run --project examples/DrameVo.Api.Example -- <type> <content> [url] [token name] [token key] [connection id]
// The defaults are those of the stand-in server (stubs/DrameVo.Server/appsettings.json) and connection id 1.

if (args.Length < 2 || !Enum.TryParse<AgentRequestType>(args[0], ignoreCase: true, out var type))
{
    Console.Error.WriteLine($"Usage: DrameVo.Api.Example <{string.Join('|', Enum.GetNames<AgentRequestType>())}> <content> [url] [token name] [token key] [connection id]");
    return 2;
}

var url = args.ElementAtOrDefault(2) ?? "http://127.0.0.1:5199";
var tokenName = args.ElementAtOrDefault(3) ?? "stand-in-agent";
var tokenKey = args.ElementAtOrDefault(4) ?? "stand-in-agent-key";
var connectionId = int.Parse(args.ElementAtOrDefault(5) ?? "1");

var authenticationResponse = await DrameVoClient.GetJwtFromTokenAsync(url, tokenName, tokenKey, CancellationToken.None);
using var client = new DrameVoClient(new DrameVoClientOptions
{
    Url = url,
    AccessToken = authenticationResponse.AccessToken,
    AuthMechanism = AuthMechanism.Jwt
});

var agentResponse = await client.GetAgentResponseAsync(new AgentRequest { ConnectionId = connectionId, Type = type, Content = args[1] }, CancellationToken.None);

foreach (var logItem in agentResponse.ResponseLogItems)
{
    Console.WriteLine($"{logItem.DateTimeUtc:O} {logItem.Level}: {logItem.Message}");
}

if (agentResponse.Exception is not null)
{
    Console.WriteLine($"Error: {agentResponse.Exception.Message}");
    return 1;
}

var response = agentResponse.AgentResponseType == AgentResponseType.Table ? agentResponse.ResponseRowsJson : agentResponse.ResponseScalar;
Console.WriteLine($"Response ({agentResponse.AgentResponseType}): {response}");
return 0;
