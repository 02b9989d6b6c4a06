namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// Maps a ReportMacroType to the macro class that implements it and, for a deprecated macro, to the macro that replaces it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MacroMappingAttribute : Attribute
    {
        public MacroMappingAttribute(string type, ReportMacroType newMacro = ReportMacroType.Unknown)
        {
            Type = type;
            NewMacro = newMacro;
        }

        public string Type { get; }

        public ReportMacroType NewMacro { get; }
    }
}
