namespace DrameVo.Api.Exceptions;

/// <summary>
/// Likely due to the presence of the Top and Skip parameters in a batch request (in which each
/// item is an error from the paging params thinking the resource request is unbounded).
/// </summary>
public class DrameVoClientPagingException : DrameVoClientException
{
    /// <summary>
    /// These constructors only forward to the base; no paging detail is stored on the exception.
    /// </summary>
    public DrameVoClientPagingException()
    {
    }

    public DrameVoClientPagingException(string message) : base(message)
    {
    }
    public DrameVoClientPagingException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
