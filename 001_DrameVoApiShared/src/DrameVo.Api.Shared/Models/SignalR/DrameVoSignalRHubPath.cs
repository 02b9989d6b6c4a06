namespace DrameVo.Api.Shared;

/// <summary>
/// Where the DrameVo API serves the hub of <see cref="IDrameVoSignalRHub"/> and
/// <see cref="IDrameVoSignalRClient"/>, relative to the root URL of the API.
/// </summary>
public static class DrameVoSignalRHubPath
{
    /// <summary>
    /// Already starts with '/', so append it to the API root without adding another slash.
    /// </summary>
    public const string Path = "/hubs/notifications";
}
