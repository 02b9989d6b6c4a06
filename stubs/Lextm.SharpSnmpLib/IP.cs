// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// IpAddress: four octets of an IPv4 address.
using System.Net;

namespace Lextm.SharpSnmpLib;

public sealed class IP : ISnmpData
{
    private readonly byte[] _address;

    public IP(byte[] address)
    {
        if (address.Length != 4)
        {
            throw new SnmpException("An IpAddress has four octets.");
        }

        _address = address;
    }

    public SnmpType TypeCode => SnmpType.IPAddress;

    public byte[] ToBytes() => Ber.Encode((byte)TypeCode, _address);

    public override string ToString() => new IPAddress(_address).ToString();
}
