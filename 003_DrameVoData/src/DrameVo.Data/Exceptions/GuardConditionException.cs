namespace DrameVo.Data.Exceptions;

/// <summary>
/// Specific exception meant for guard conditions so they can be bypassed from auditing.
/// </summary>
public class GuardConditionException( string message ) : Exception( message );
