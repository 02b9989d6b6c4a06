namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// The Blogger page or post that documents an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class BloggerInfoAttribute : Attribute
    {
        public BloggerInfoAttribute(string id, BloggerType bloggerType)
        {
            Id = id;
            BloggerType = bloggerType;
        }

        public string Id { get; }

        public BloggerType BloggerType { get; }
    }
}
