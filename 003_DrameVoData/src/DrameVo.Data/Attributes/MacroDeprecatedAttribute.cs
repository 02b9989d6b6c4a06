namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// Marks a ReportMacroType as deprecated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MacroDeprecatedAttribute : Attribute
    {
    }
}
