// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// USM authentication HMAC-SHA-96 (RFC 3414 section 7): the pass phrase becomes a key localized to the agent's engine id.
using System.Security.Cryptography;

namespace Lextm.SharpSnmpLib.Security;

public sealed class SHA1AuthenticationProvider
{
    /// <summary>The length of the authentication parameters in a message.</summary>
    internal const int DigestLength = 12;

    private readonly byte[] _passwordKey;

    public SHA1AuthenticationProvider(OctetString phrase)
    {
        _passwordKey = PasswordToKey(phrase.GetRaw());
    }

    /// <summary>The digest of a whole message whose authentication parameters are zeros.</summary>
    internal byte[] ComputeHash(byte[] message, byte[] engineId)
    {
        return HMACSHA1.HashData(Localize(_passwordKey, engineId), message)[..DigestLength];
    }

    /// <summary>RFC 3414 A.2.2: the key from a pass phrase, localized to an engine.</summary>
    internal static byte[] Localize(byte[] passwordKey, byte[] engineId)
    {
        return SHA1.HashData([.. passwordKey, .. engineId, .. passwordKey]);
    }

    internal static byte[] PasswordToKey(byte[] phrase)
    {
        if (phrase.Length < 8)
        {
            throw new ArgumentException("A USM pass phrase has at least 8 characters.", nameof(phrase));
        }

        // hash one megabyte of the phrase repeated
        var stream = new byte[1024 * 1024];
        for (var i = 0; i < stream.Length; i++)
        {
            stream[i] = phrase[i % phrase.Length];
        }

        return SHA1.HashData(stream);
    }
}
