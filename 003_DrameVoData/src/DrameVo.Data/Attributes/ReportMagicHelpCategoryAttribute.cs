/*
 * Attribute that keeps one ReportMagicHelpCategory value, given to its constructor, in the
 * read-only Category property.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ReportMagicHelpCategoryAttribute : Attribute
    {
        public ReportMagicHelpCategoryAttribute(ReportMagicHelpCategory category)
        {
            Category = category;
        }

        public ReportMagicHelpCategory Category { get; }
    }
}
