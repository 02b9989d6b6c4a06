namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class DeduplicationConfig
{
    /// <summary>
    /// The amount of time in seconds that a message will stay in cache.
    /// </summary>
    public int CacheTimeoutSeconds { get; set; } = 60;

    /// <summary>
    /// Key-value-pair of field name and expression that will be using evaluated to build the cache key.
    /// </summary>
    public IDictionary<string, string> FieldTransformations { get; set; } = new Dictionary<string, string>();
}
