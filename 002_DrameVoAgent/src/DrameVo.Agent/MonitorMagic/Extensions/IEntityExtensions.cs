/*
 * Copies a SharpSnmpLib MIB entity's name, parent and module name into an OidDefinition, together
 * with an OID string that the caller supplies.
 */
using Lextm.SharpSnmpLib.Mib;
using DrameVo.Agent.MonitorMagic.Models;

namespace DrameVo.Agent.MonitorMagic.Extensions;

internal static class IEntityExtensions
{
    /// <summary>
    /// The Oid property comes from the oid argument, not from the entity.
    /// </summary>
    public static OidDefinition ToOidDefinition(this IEntity entity, string oid)
    {
        return new OidDefinition()
        {
            Oid = oid,
            Name = entity.Name,
            ParentName = entity.Parent,
            ModuleName = entity.ModuleName,
        };
    }
}
