/*
 * Paged query contract: Skip and Take select the page, while conditions and ordering are read and
 * replaced through method pairs.
 */
namespace DrameVo.Data.Interfaces;

public interface IQueryRequest
{
    int Skip { get; }
    int Take { get; }

    List<FieldCondition> GetFieldConditions();
    void SetFieldConditions(List<FieldCondition> fieldConditions);

    List<OrderByDirective> GetOrderByValues();
    void SetOrderByValues(List<OrderByDirective> orderByDirectives);
}
