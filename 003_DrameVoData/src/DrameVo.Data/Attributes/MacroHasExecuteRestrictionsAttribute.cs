/*
 * Class-only attribute carrying one read-only flag, FullyRestricted, which stays false unless the
 * constructor is given true.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class MacroHasExecuteRestrictionsAttribute : Attribute
    {
        public MacroHasExecuteRestrictionsAttribute(bool fullyRestricted = false)
        {
            FullyRestricted = fullyRestricted;
        }

        public bool FullyRestricted { get; }
    }
}
