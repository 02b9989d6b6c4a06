// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A value carried in a variable binding.
namespace Lextm.SharpSnmpLib;

public interface ISnmpData
{
    SnmpType TypeCode { get; }

    /// <summary>The value's BER encoding, tag and length included.</summary>
    byte[] ToBytes();

    /// <summary>The value as text.</summary>
    string ToString();
}
