namespace DrameVo.Data;

/// <summary>
/// A job of a Tenant, run by an IExecutableJob.
/// </summary>
public class Job : IdentifiedItem
{
    /// <summary>
    /// The name of the job's type (a JobType member name, such as HtmlExecutableJob).
    /// </summary>
    public string? JobType { get; set; }
}
