namespace DrameVo.Data;

/// <summary>
/// A claim of a Worker on a Job (a row of the worker's current workload).
/// </summary>
public class JobClaim : IdentifiedItem
{
}
