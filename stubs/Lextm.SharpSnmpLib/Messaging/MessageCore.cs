// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The encoding and decoding shared by every message: SNMPv1/v2c (RFC 1157, 3416) with a community,
// SNMPv3 (RFC 3412) with the user-based security model (RFC 3414): authentication, privacy, engine id, boots and time.
using Lextm.SharpSnmpLib.Security;
using System.Security.Cryptography;

namespace Lextm.SharpSnmpLib.Messaging;

internal sealed class MessageCore
{
    private const int MaxMessageSize = 65507;
    private const int UserSecurityModel = 3;
    private const byte AuthFlag = 0x01;
    private const byte PrivFlag = 0x02;
    private const byte ReportableFlag = 0x04;

    public required VersionCode Version { get; init; }

    /// <summary>The v3 msgID (v1/v2c messages have only the request id of the PDU).</summary>
    public int MessageId { get; init; }

    /// <summary>The community (v1/v2c) or the user name (v3).</summary>
    public required OctetString Community { get; init; }

    public required SnmpPdu Pdu { get; init; }

    public byte[] EngineId { get; init; } = [];

    public int EngineBoots { get; init; }

    public int EngineTime { get; init; }

    public bool Reportable { get; init; }

    public DESPrivacyProvider? Privacy { get; init; }

    /// <summary>When this message was received (Environment.TickCount64), used to advance a reported engine time.</summary>
    public long ReceivedAt { get; init; }

    /// <summary>True when <paramref name="response"/> answers this request.</summary>
    public bool IsAnsweredBy(MessageCore response)
    {
        return Version == VersionCode.V3
            ? response.Version == VersionCode.V3 && response.MessageId == MessageId
            : response.Version == Version && response.Pdu.RequestId.ToInt32() == Pdu.RequestId.ToInt32();
    }

    public byte[] Encode()
    {
        if (Version != VersionCode.V3)
        {
            return Ber.Sequence(Ber.Integer((int)Version), Community.ToBytes(), Pdu.ToBytes());
        }

        var scopedPdu = Ber.Sequence(Ber.OctetString(EngineId), Ber.OctetString([]), Pdu.ToBytes());
        var flags = Reportable ? ReportableFlag : (byte)0;
        byte[] messageData = scopedPdu;
        byte[] privacyParameters = [];
        byte[] authenticationParameters = [];
        // Security in this stub is all or nothing: with no provider the message goes out without
        // authentication or privacy, and with one it always sets both flags, using SHA-1 and DES.
        // The library can also send authenticated messages without privacy through its
        // DefaultPrivacyProvider, and it offers other authentication and privacy algorithms.
        if (Privacy is not null)
        {
            flags |= AuthFlag | PrivFlag;
            messageData = Ber.OctetString(Privacy.Encrypt(scopedPdu, EngineId, EngineBoots, out privacyParameters));
            authenticationParameters = new byte[SHA1AuthenticationProvider.DigestLength];
        }

        var securityParameters = Ber.Sequence(
            Ber.OctetString(EngineId),
            Ber.Integer(EngineBoots),
            Ber.Integer(EngineTime),
            Community.ToBytes(),
            Ber.OctetString(authenticationParameters),
            Ber.OctetString(privacyParameters));
        var message = Ber.Sequence(
            Ber.Integer((int)Version),
            Ber.Sequence(Ber.Integer(MessageId), Ber.Integer(MaxMessageSize), Ber.OctetString([flags]), Ber.Integer(UserSecurityModel)),
            Ber.OctetString(securityParameters),
            messageData);
        if (Privacy is not null)
        {
            var digest = Privacy.AuthenticationProvider.ComputeHash(message, EngineId);
            digest.CopyTo(message, ReadV3(message, out _, out _).Parameters[4].Offset);
        }

        return message;
    }

    /// <summary>
    /// Decodes a message; for v3 the request's providers check its digest and decrypt it.
    /// </summary>
    public static MessageCore Decode(byte[] bytes, MessageCore? request)
    {
        var parts = ReadMessage(bytes);
        var version = (VersionCode)Ber.ToSigned(parts[0].Content);
        if (version is VersionCode.V1 or VersionCode.V2)
        {
            return new MessageCore
            {
                Version = version,
                Community = new OctetString(parts[1].ToArray()),
                Pdu = SnmpPdu.Decode(parts[2]),
                ReceivedAt = Environment.TickCount64,
            };
        }

        var (header, security) = ReadV3(bytes, out var flags, out var scopedPdu);
        var engineId = security[0].ToArray();
        if ((flags & AuthFlag) != 0)
        {
            var provider = request?.Privacy?.AuthenticationProvider
                ?? throw new SnmpException("The reply is authenticated but the request has no key.");
            var zeroed = (byte[])bytes.Clone();
            Array.Clear(zeroed, security[4].Offset, security[4].Length);
            if (!CryptographicOperations.FixedTimeEquals(security[4].Content, provider.ComputeHash(zeroed, engineId)))
            {
                throw new SnmpException("The reply's authentication digest is wrong.");
            }
        }

        if ((flags & PrivFlag) != 0)
        {
            var privacy = request?.Privacy ?? throw new SnmpException("The reply is encrypted but the request has no key.");
            var plain = privacy.Decrypt(scopedPdu.ToArray(), engineId, security[5].ToArray());
            var plainPosition = 0;
            scopedPdu = Ber.Read(plain, ref plainPosition, plain.Length, (byte)SnmpType.Sequence);
        }

        var scoped = Ber.Children(scopedPdu);
        if (scoped.Count != 3)
        {
            throw new SnmpException("Invalid scoped PDU.");
        }

        return new MessageCore
        {
            Version = VersionCode.V3,
            MessageId = checked((int)Ber.ToSigned(header[0].Content)),
            Community = new OctetString(security[3].ToArray()),
            Pdu = SnmpPdu.Decode(scoped[2]),
            EngineId = engineId,
            EngineBoots = checked((int)Ber.ToSigned(security[1].Content)),
            EngineTime = checked((int)Ber.ToSigned(security[2].Content)),
            ReceivedAt = Environment.TickCount64,
        };
    }

    private static List<BerElement> ReadMessage(byte[] bytes)
    {
        var position = 0;
        var parts = Ber.Children(Ber.Read(bytes, ref position, bytes.Length, (byte)SnmpType.Sequence));
        if (parts.Count < 3 || parts[0].Tag != (byte)SnmpType.Integer32)
        {
            throw new SnmpException("Invalid SNMP message.");
        }

        return parts;
    }

    /// <summary>Reads a v3 message's header data, its USM security parameters and its (maybe encrypted) scoped PDU.</summary>
    private static (List<BerElement> Header, List<BerElement> Parameters) ReadV3(byte[] bytes, out byte flags, out BerElement scopedPdu)
    {
        var parts = ReadMessage(bytes);
        if (Ber.ToSigned(parts[0].Content) != (int)VersionCode.V3 || parts.Count != 4)
        {
            throw new SnmpException($"Unsupported SNMP version {Ber.ToSigned(parts[0].Content)}.");
        }

        var header = Ber.Children(parts[1]);
        if (header.Count != 4 || header[2].Length != 1 || Ber.ToSigned(header[3].Content) != UserSecurityModel)
        {
            throw new SnmpException("Only the user-based security model is supported.");
        }

        var securityPosition = parts[2].Offset;
        var security = Ber.Children(Ber.Read(bytes, ref securityPosition, parts[2].End, (byte)SnmpType.Sequence));
        if (security.Count != 6)
        {
            throw new SnmpException("Invalid USM security parameters.");
        }

        flags = header[2].Content[0];
        scopedPdu = parts[3];
        return (header, security);
    }
}
