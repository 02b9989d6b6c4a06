/*
 * Signals that a named object could not be resolved; ObjectName carries that name when known.
 */
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Api.Exceptions;

[Serializable]
public class DrameVoClientUnresolvableObjectException : DrameVoClientException
{
    public string? ObjectName { get; }

    public DrameVoClientUnresolvableObjectException()
    {
    }

    public DrameVoClientUnresolvableObjectException(string message) : base(message)
    {
    }

    /// <summary>
    /// This is the only constructor that sets ObjectName; every other one leaves it null.
    /// </summary>
    public DrameVoClientUnresolvableObjectException(string message, string? objectName) : base(message)
    {
        ObjectName = objectName;
    }

    public DrameVoClientUnresolvableObjectException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
