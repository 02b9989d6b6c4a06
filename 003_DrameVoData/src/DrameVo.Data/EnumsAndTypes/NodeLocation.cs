/*
 * Where a node may sit; the default 0 allows internal or external.
 */
namespace DrameVo.Data
{
    public enum NodeLocation
    {
        InternalOrExternal = 0,
        InternalOnly = 1,
        ExternalOnly = 2,
    }
}
