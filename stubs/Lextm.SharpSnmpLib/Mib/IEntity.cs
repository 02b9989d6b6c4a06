// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// One OID assignment of a MIB module, "Name ::= { Parent Value }". A parent of several components is written
// joined by dots as in the module, e.g. "iso.org(3).dod(6)" for "{ iso org(3) dod(6) 1 }".
namespace Lextm.SharpSnmpLib.Mib;

public interface IEntity
{
    string Name { get; }

    string Parent { get; }

    string ModuleName { get; }

    uint Value { get; }
}
