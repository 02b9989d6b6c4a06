using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// Represents SharePoint connection configuration options including Azure AD tenant ID and drive path
/// Used for SharePoint API connections and authentication
/// </summary>
public class SharePointConnectionOptions
{
    /// <summary>
    /// The Azure Active Directory tenant ID and the onedrive driveId, which are used for the MS Graph API connection
    /// </summary>
    public string TenantId { get; set; }

    /// <summary>
    /// Gets or sets the drive identifier used for Microsoft Graph API requests.
    /// </summary>
    public string DriveId { get; set; }

    /// <summary>
    /// The drive path, defaults to using the root or "/" if not set
    /// </summary>
    public string DrivePath { get; set; } = "/";

    /// <summary>
    /// Gets a value indicating whether the SharePoint connection configuration is invalid.
    /// </summary>
    [ExcludeFromConnectionValidation]
    public bool IsInvalid => string.IsNullOrEmpty(TenantId) || string.IsNullOrEmpty(DriveId);
}
