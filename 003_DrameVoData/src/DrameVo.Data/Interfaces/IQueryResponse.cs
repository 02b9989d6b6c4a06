/*
 * Paged query result with items, skip and take counts, total count and an optional error message.
 */
namespace DrameVo.Data.Interfaces;

public interface IQueryResponse<T>
{
    int SkipCount { get; }
    int TakeCount { get; }
    List<T> Items { get; }
    string? ErrorMessage { get; }

    int TotalCount { get; }
}
