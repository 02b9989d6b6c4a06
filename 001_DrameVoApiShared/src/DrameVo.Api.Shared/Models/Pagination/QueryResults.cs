/*
 * A list of results that also carries an optional total count.
 */
namespace DrameVo.Api.Shared;

public class QueryResults<T> : List<T>
{
    public long? TotalCount { get; set; }
}
