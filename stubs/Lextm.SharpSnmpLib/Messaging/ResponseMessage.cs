// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The agent's Response to a request.
namespace Lextm.SharpSnmpLib.Messaging;

public sealed class ResponseMessage : CoreMessage
{
    internal ResponseMessage(MessageCore core)
        : base(core)
    {
    }
}
