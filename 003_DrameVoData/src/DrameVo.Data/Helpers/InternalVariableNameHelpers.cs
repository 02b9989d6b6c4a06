/*
 * Exposes one shared string prefix for an internal variable name.
 */
namespace DrameVo.Data.Helpers;

public static class InternalVariableNameHelpers
{
    public static readonly string ApplyBrandMacroInternalVariable = "ReportMagic_Apply_Brand_Macro_Internal_Variable_";
}
