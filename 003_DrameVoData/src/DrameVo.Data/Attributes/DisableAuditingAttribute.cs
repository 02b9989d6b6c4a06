namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// Marks a class or property whose changes are not audited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class DisableAuditingAttribute : Attribute
    {
    }
}
