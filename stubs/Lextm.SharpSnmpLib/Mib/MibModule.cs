// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A compiled MIB module.
namespace Lextm.SharpSnmpLib.Mib;

internal sealed record MibModule(string Name, IList<IEntity> Entities) : IModule;

internal sealed record MibEntity(string Name, string Parent, string ModuleName, uint Value) : IEntity;
