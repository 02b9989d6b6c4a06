// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// UDP exchange: one request datagram, then the first datagram from the receiver that answers it.
using System.Net;
using System.Net.Sockets;

namespace Lextm.SharpSnmpLib.Messaging;

internal static class Transport
{
    public static async Task<MessageCore> ExchangeAsync(MessageCore request, IPEndPoint receiver,
        CancellationToken cancellationToken)
    {
        var anyAddress = receiver.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any;
        using var socket = new Socket(receiver.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        socket.Bind(new IPEndPoint(anyAddress, 0));
        await socket.SendToAsync(request.Encode(), SocketFlags.None, receiver, cancellationToken).ConfigureAwait(false);
        var buffer = new byte[65536];
        while (true)
        {
            var received = await socket
                .ReceiveFromAsync(buffer, SocketFlags.None, new IPEndPoint(anyAddress, 0), cancellationToken)
                .ConfigureAwait(false);
            if (!receiver.Equals(received.RemoteEndPoint))
            {
                continue;
            }

            var reply = MessageCore.Decode(buffer[..received.ReceivedBytes], request);
            if (request.IsAnsweredBy(reply))
            {
                return reply;
            }
        }
    }
}
