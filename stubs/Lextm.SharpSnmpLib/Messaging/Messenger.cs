// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Message and request ids, and the v3 discovery.
using System.Security.Cryptography;

namespace Lextm.SharpSnmpLib.Messaging;

public static class Messenger
{
    private static int _messageId = RandomNumberGenerator.GetInt32(1, int.MaxValue / 2);
    private static int _requestId = RandomNumberGenerator.GetInt32(1, int.MaxValue / 2);

    public static int NextMessageId => Next(ref _messageId);

    public static int NextRequestId => Next(ref _requestId);

    public static Discovery GetNextDiscovery(SnmpType type) => new(NextMessageId, NextRequestId, type);

    private static int Next(ref int counter)
    {
        var value = Interlocked.Increment(ref counter);
        if (value > 0)
        {
            return value;
        }

        // ids stay positive
        Interlocked.CompareExchange(ref counter, 1, value);
        return Next(ref counter);
    }
}
