namespace DrameVo.Data.Exceptions;

/// <summary>
/// A macro could not be executed.
/// </summary>
public class MacroExecutionException(string message) : Exception(message);
