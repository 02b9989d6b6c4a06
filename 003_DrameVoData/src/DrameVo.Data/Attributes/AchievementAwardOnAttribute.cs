namespace DrameVo.Data.Attributes
{
    /// <summary>
    /// An API call (entity type and HTTP method) that counts towards an achievement.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class AchievementAwardOnAttribute : Attribute
    {
        public AchievementAwardOnAttribute(Type entityType, string httpMethod)
        {
            EntityType = entityType;
            HttpMethod = httpMethod;
        }

        public Type EntityType { get; }

        public string HttpMethod { get; }
    }
}
