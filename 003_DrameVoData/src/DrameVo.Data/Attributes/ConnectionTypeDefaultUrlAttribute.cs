namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// The default URL of a ConnectionType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ConnectionTypeDefaultUrlAttribute : Attribute
    {
        public ConnectionTypeDefaultUrlAttribute(string urlString)
        {
            UrlString = urlString;
        }

        public string UrlString { get; }
    }
}
