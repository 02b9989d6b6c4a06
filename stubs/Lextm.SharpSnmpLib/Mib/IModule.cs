// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A MIB module: its name and the OID assignments it makes.
namespace Lextm.SharpSnmpLib.Mib;

public interface IModule
{
    string Name { get; }

    IList<IEntity> Entities { get; }
}
