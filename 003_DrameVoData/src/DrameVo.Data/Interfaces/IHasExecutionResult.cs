/*
 * Exposes a read-only ExecutionResult for types that carry one.
 */
namespace DrameVo.Data.Interfaces;

public interface IHasExecutionResult
{
    ExecutionResult ExecutionResult { get; }
}
