namespace DrameVo.Api.Shared;

/// <summary>
/// Header names shared by the API and its clients.
/// </summary>
public static class Headers
{
    /// <summary>
    /// HTTP header names match case-insensitively, so this casing does not matter to clients.
    /// </summary>
    public const string AllTenantsHeader = "X-All-Tenants";

    /// <summary>
    /// The name of the requested created start date time header.
    /// </summary>
    /// <remarks>
    /// This is useful if you only need to retrieve a resource that was
    /// created on or after a certain date.  Use <see cref="CreatedEndDateTimeHeader"/>
    /// to set an end date as well.
    /// </remarks>
    /// <example>
    /// Created-Start-Date-Time: 9/1/2022 1:54:15 PM
    /// </example>
    public const string CreatedStartDateTimeHeader = "Created-Start-Date-Time";

    /// <summary>
    /// The name of the requested created end date time header.
    /// </summary>
    /// <remarks>
    /// This is useful if you only need to retrieve a resource that was
    /// created on or before a certain date.  Use <see cref="CreatedStartDateTimeHeader"/>
    /// to set a start date as well.
    /// </remarks>
    /// <example>
    /// Created-End-Date-Time: 9/5/2022 10:32:54 AM
    /// </example>
    public const string CreatedEndDateTimeHeader = "Created-End-Date-Time";
}
