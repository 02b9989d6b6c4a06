namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// The docs path segment of an enum member, where it differs from the member's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DocsPathSegmentAttribute : Attribute
    {
        public DocsPathSegmentAttribute(string segmentPath)
        {
            SegmentPath = segmentPath;
        }

        public string SegmentPath { get; }
    }
}
