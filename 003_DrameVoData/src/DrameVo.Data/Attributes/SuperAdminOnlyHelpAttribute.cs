/*
 * Empty marker attribute, usable once on any kind of target.
 */
namespace DrameVo.Data.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class SuperAdminOnlyHelpAttribute : Attribute
    {
    }
}
