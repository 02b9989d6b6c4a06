// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Gives the wire code the encoded form behind each public message class.
namespace Lextm.SharpSnmpLib.Messaging;

internal interface ICoreMessage : ISnmpMessage
{
    MessageCore Core { get; }
}
