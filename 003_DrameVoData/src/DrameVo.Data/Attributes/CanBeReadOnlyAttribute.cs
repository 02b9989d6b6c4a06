namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// Marks a ConnectionType that can be read-only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class CanBeReadOnlyAttribute : Attribute
    {
    }
}
