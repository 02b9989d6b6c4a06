namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// A legacy help path that now leads to this docs page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class DocsLegacyPathAttribute : Attribute
    {
        public DocsLegacyPathAttribute(string legacyPath)
        {
            LegacyPath = legacyPath;
        }

        public string LegacyPath { get; }
    }
}
