#pragma warning disable ECS0901 // Property is duplicating information from something that is already in scope.

namespace DrameVo.Data;

/// <summary>
/// An integration owned by a Tenant and run by one EventManagerInstance. TenantId and
/// EventManagerInstanceId are both required.
/// </summary>
public class EventManager : NamedItem
{
	/// <summary>
	/// Foreign key reference to the Tenant that owns this integration
	/// </summary>
	[System.ComponentModel.DataAnnotations.Required]
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Tenant that owns this integration")]
	public int TenantId { get; set; }

	/// <summary>
	/// Navigation for TenantId.
	/// </summary>
	public virtual Tenant? Tenant { get; set; }

	/// <summary>
	/// All versions of this integration. PublishedVersionId points at one of them, and it has no
	/// navigation of its own here.
	/// </summary>
	public virtual ICollection<EventManagerVersion>? EventManagerVersions { get; set; }

	/// <summary>
	/// Foreign key reference to the currently published EventManagerVersion, if any
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the currently published EventManagerVersion, if any")]
	public int? PublishedVersionId { get; set; }

	/// <summary>
	/// Foreign key reference to the EventManagerInstance (AlertMagic installation) that executes this integration
	/// </summary>
	[System.ComponentModel.DataAnnotations.Required]
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the EventManagerInstance (AlertMagic installation) that executes this integration")]
	public int EventManagerInstanceId { get; set; }

	/// <summary>
	/// Navigation for EventManagerInstanceId, the installation that runs this integration.
	/// </summary>
	public virtual EventManagerInstance? EventManagerInstance { get; set; }

	/// <summary>
	/// The username used to authenticate to the integration/account
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The username used to authenticate to the integration/account")]
	public string IntegrationUsername { get; set; } = string.Empty;

	/// <summary>
	/// The encrypted credential (e.g. password or API token) used to authenticate to the integration/account
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The encrypted credential (e.g. password or API token) used to authenticate to the integration/account")]
	public string IntegrationCredentialEncrypted { get; set; } = string.Empty;

	/// <summary>
	/// A nondescript identifier that can safely be written to logs to identify the integration/account without naming the client
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("A nondescript identifier that can safely be written to logs to identify the integration/account without naming the client")]
	public string NondescriptIntegrationIdentifier { get; set; } = string.Empty;

	/// <summary>
	/// Navigation for AlertManagementSystemId, which is declared below. Both are optional.
	/// </summary>
	public virtual EventManagerAlertManagementSystem? AlertManagementSystem { get; set; }

	/// <summary>
	/// Optional foreign key reference to the Alert Management System used for cascading alert suppression
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Optional foreign key reference to the Alert Management System used for cascading alert suppression")]
	public int? AlertManagementSystemId { get; set; }

	/// <summary>
	/// Navigation for IncidentManagementSystemId, which is declared below. Both are optional.
	/// </summary>
	public virtual EventManagerIncidentManagementSystem? IncidentManagementSystem { get; set; }

	/// <summary>
	/// Optional foreign key reference to the Incident Management System that incidents are created/updated in
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Optional foreign key reference to the Incident Management System that incidents are created/updated in")]
	public int? IncidentManagementSystemId { get; set; }

	/// <summary>
	/// Display name for the first additional metric dimension exposed by this integration
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Display name for the first additional metric dimension exposed by this integration")]
	public string AdditionalMetricDimension1Name { get; set; } = "Dimension1";

	/// <summary>
	/// Display name for the second additional metric dimension exposed by this integration
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Display name for the second additional metric dimension exposed by this integration")]
	public string AdditionalMetricDimension2Name { get; set; } = "Dimension2";

	/// <summary>
	/// Display name for the third additional metric dimension exposed by this integration
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Display name for the third additional metric dimension exposed by this integration")]
	public string AdditionalMetricDimension3Name { get; set; } = "Dimension3";

	/// <summary>
	/// Not virtual, unlike EventManagerVersions, so a lazy-loading proxy cannot fill it. It is null
	/// unless loaded explicitly.
	/// </summary>
	public ICollection<EventManagerConstant>? Constants { get; set; }
}
