namespace DrameVo.Data.Exceptions;

/// <summary>
/// A macro parameter has a value that cannot be used.
/// </summary>
public class MacroParameterException : Exception
{
    public MacroParameterException()
    {
    }

    public MacroParameterException(string parameterName, string message) : base(message)
    {
        ParameterName = parameterName;
    }

    public string? ParameterName { get; }
}
