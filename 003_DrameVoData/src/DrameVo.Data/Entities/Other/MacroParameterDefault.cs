namespace DrameVo.Data;

/// <summary>
/// A Tenant's default value for a macro parameter.
/// </summary>
public class MacroParameterDefault : IdentifiedItem
{
}
