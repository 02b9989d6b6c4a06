// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// USM privacy CBC-DES (RFC 3414 section 8): the key and pre-IV come from the pass phrase localized with the authentication hash.
using System.Buffers.Binary;
using System.Security.Cryptography;

namespace Lextm.SharpSnmpLib.Security;

public sealed class DESPrivacyProvider
{
    private readonly byte[] _passwordKey;
    private int _saltCounter = RandomNumberGenerator.GetInt32(int.MaxValue);

    /// <summary>
    /// This stub takes only a SHA1AuthenticationProvider, while SharpSnmpLib's DESPrivacyProvider
    /// takes any IAuthenticationProvider.
    /// </summary>
    public DESPrivacyProvider(OctetString phrase, SHA1AuthenticationProvider auth)
    {
        _passwordKey = SHA1AuthenticationProvider.PasswordToKey(phrase.GetRaw());
        AuthenticationProvider = auth;
    }

    internal SHA1AuthenticationProvider AuthenticationProvider { get; }

    /// <summary>Encrypts a scoped PDU; the salt goes into the message's privacy parameters.</summary>
    internal byte[] Encrypt(byte[] scopedPdu, byte[] engineId, int engineBoots, out byte[] salt)
    {
        salt = new byte[8];
        BinaryPrimitives.WriteInt32BigEndian(salt, engineBoots);
        BinaryPrimitives.WriteInt32BigEndian(salt.AsSpan(4), Interlocked.Increment(ref _saltCounter));
        var padded = new byte[(scopedPdu.Length + 7) / 8 * 8];
        scopedPdu.CopyTo(padded, 0);
        using var des = CreateDes(engineId, salt, out var iv);
        return des.EncryptCbc(padded, iv, PaddingMode.None);
    }

    /// <summary>Decrypts an encrypted scoped PDU; the result may end with padding.</summary>
    internal byte[] Decrypt(byte[] encrypted, byte[] engineId, byte[] salt)
    {
        if (salt.Length != 8 || encrypted.Length % 8 != 0)
        {
            throw new SnmpException("Invalid DES privacy parameters.");
        }

        using var des = CreateDes(engineId, salt, out var iv);
        return des.DecryptCbc(encrypted, iv, PaddingMode.None);
    }

    private DES CreateDes(byte[] engineId, byte[] salt, out byte[] iv)
    {
        var localizedKey = SHA1AuthenticationProvider.Localize(_passwordKey, engineId);
        iv = new byte[8];
        for (var i = 0; i < 8; i++)
        {
            iv[i] = (byte)(localizedKey[8 + i] ^ salt[i]);
        }

        var des = DES.Create();
        des.Key = localizedKey[..8];
        return des;
    }
}
