// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Thrown when a message cannot be decoded, fails its security checks or is answered with a report.
namespace Lextm.SharpSnmpLib;

public class SnmpException : Exception
{
    public SnmpException(string message)
        : base(message)
    {
    }
}
