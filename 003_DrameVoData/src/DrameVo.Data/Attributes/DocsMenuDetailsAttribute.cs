namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// The title and icon of a docs app main menu item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DocsMenuDetailsAttribute : Attribute
    {
        public DocsMenuDetailsAttribute(string title, string iconClass, string url)
        {
            Title = title;
            IconClass = iconClass;
            Url = url;
        }

        public string Title { get; }

        public string IconClass { get; }

        public string Url { get; }
    }
}
