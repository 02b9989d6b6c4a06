/*
 * Defines an exception for actions the configuration cannot carry out, built from a message, a
 * wrapped exception, both, or nothing.
 */
namespace DrameVo.Data.Exceptions;

/// <summary>
/// The configuration doesn't support this action.
/// </summary>
[Serializable]
public class ConfigurationException : Exception
{
    /// <summary>
    /// A null message is replaced with an empty string before it reaches the base class.
    /// </summary>
    public ConfigurationException( string message ) : base( message ?? string.Empty )
    {
    }

    /// <summary>
    /// Reuses the wrapped exception's message and keeps it as the inner exception, so passing null
    /// throws when Message is read.
    /// </summary>
    public ConfigurationException( Exception exception ) : base( exception.Message, exception )
    {
    }

    public ConfigurationException( string message, Exception innerException ) : base( message, innerException )
    {
    }

    public ConfigurationException()
    {
    }
}
