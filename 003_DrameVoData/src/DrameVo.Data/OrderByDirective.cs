/*
 * Names one field and a direction for sorting; the debugger shows it as field:direction.
 */
using System.Diagnostics;

namespace DrameVo.Data;

[DebuggerDisplay("{FieldName}:{Direction}")]
public class OrderByDirective
{
    public required string FieldName { get; init; }

    public required OrderDirection Direction { get; init; }
}
