/*
 * Holds a single column name, which defaults to an empty string rather than null.
 */
namespace DrameVo.Api.Shared.Agent;

public class TableColumnSpecification
{
    public string Name { get; set; } = string.Empty;
}
