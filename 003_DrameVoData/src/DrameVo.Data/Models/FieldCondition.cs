/*
 * Pairs a field name and a value with an Operation; both strings are required.
 */
namespace DrameVo.Data;

public class FieldCondition
{
    public required string FieldName { get; set; }
    public Operation Operation { get; set; }
    public required string Value { get; set; }
}
