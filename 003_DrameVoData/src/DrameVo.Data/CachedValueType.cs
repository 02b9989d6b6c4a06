/*
 * Lists the kinds of value a cache entry may hold; members number implicitly from 0 (String) to 9
 * (JArray).
 */
namespace DrameVo.Data;

public enum CachedValueType
{
	String,
	Integer,
	Double,
	Decimal,
	Boolean,
	DateTime,
	DateTimeOffset,
	Guid,
	JObject,
	JArray
}
