/*
 * Stores white-label branding for one tenant, linked by TenantId: logo and background images, page
 * and text colours, heading colours, accent colours, a font face, and a free-form JSON blob. Every
 * colour and font field has a default, so a new row already describes a complete white-background,
 * black-text, orange-accented theme. Only the logo has no usable default.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

public class TenantBranding : IdentifiedItem {
	[Comment("Foreign key reference to the Tenant that this white-label branding configuration applies to")]
	public int TenantId { get; set; }
	/// <summary>
	/// Marked null! because it is expected to be filled when the row is loaded together with its
	/// Tenant.
	/// </summary>
	public virtual Tenant Tenant { get; set; } = null!;

	/// <summary>
	/// RequiredAttribute rejects empty strings by default, so the empty default fails validation
	/// until a logo is supplied.
	/// </summary>
	[Comment("The Tenant's logo image, as base64-encoded SVG/PNG data or a URL, shown in the branded UI"), Required]
	[DisableAuditing]
	public string TenantLogoImage { get; set; } = string.Empty;

	[Comment("The Tenant's background image, as base64-encoded SVG/PNG data or a URL, shown behind the branded UI"), DisableAuditing]
	public string? TenantBackgroundImage { get; set; }

	[Comment("The hex colour code used as the page background colour in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantBackgroundColor { get; set; } = "#FFFFFF";

	[Comment("The name of the font face used for body text in the Tenant's branded UI"), Required, MaxLength(64)]
	public string TenantFontFace { get; set; } = "Tenorite";

	[Comment("The hex colour code used for body text in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantFontColor { get; set; } = "#000000";

	[Comment("The hex colour code used for level-1 (h1) headings in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantHeading1FontColor { get; set; } = "#000000";

	[Comment("The hex colour code used for level-2 (h2) headings in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantHeading2FontColor { get; set; } = "#000000";

	[Comment("The hex colour code used as the primary accent/brand colour in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantPrimaryColor { get; set; } = "#FF6600";

	[Comment("The hex colour code used as the secondary accent colour in the Tenant's branded UI"), Required, MaxLength(32)]
	public string TenantSecondaryColor { get; set; } = "#777777";

	/// <summary>
	/// Defaults to "{}", an empty JSON object; the string is not parsed or validated as JSON in
	/// this class.
	/// </summary>
	[Comment("A JSON blob holding additional, less structured white-label configuration settings for the Tenant's branded UI")]
	public string TenantConfiguration { get; set; } = "{}";
}
