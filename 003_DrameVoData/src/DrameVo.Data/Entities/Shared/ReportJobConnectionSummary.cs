using Microsoft.EntityFrameworkCore;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

/// <summary>
/// There is one row per ReportJob connection summary, linked through ReportJobId. All counters are
/// plain int, so the byte totals top out at 2,147,483,647 bytes, just under 2 GiB, for each
/// summary. The setters accept any value, including negatives. The limits stated in the doc
/// comments, where success and failure counts never exceed ApiCallTotalCount, are not checked here.
/// </summary>
public class ReportJobConnectionSummary : IdentifiedItem
{
	#region Foreign Keys

	/// <summary>
	/// The foreign key to the <see cref="ReportJob" />
	/// </summary>
	[Comment("Foreign key reference to the ReportJob this connection summary belongs to")]
	public int ReportJobId { get; set; }

	/// <summary>
	/// The <see cref="ReportJob" /> attached to this summary.
	/// </summary>
	public virtual ReportJob ReportJob { get; set; }

	#endregion

	/// <summary>
	/// The total number of bytes downloaded from an external API
	/// </summary>
	[Comment("Total bytes downloaded from external connections during this report job")]
	public int DataTransferDownlinkBytes { get; set; }

	/// <summary>
	/// The total number of bytes uploaded to an external API
	/// </summary>
	[Comment("Total bytes uploaded to external connections during this report job")]
	public int DataTransferUplinkBytes { get; set; }

	/// <summary>
	/// The number of all API calls, a "call" is successful if any part of the report "Report Job" retrieved data
	/// from the Connection.
	/// </summary>
	[Comment("Total number of API calls made to external connections during this report job")]
	public int ApiCallTotalCount { get; set; }

	/// <summary>
	/// The total number of POST API calls.
	/// </summary>
	[Comment("Number of POST API calls made to external connections during this report job")]
	public int ApiCallPostCount { get; set; }

	/// <summary>
	/// The total number of GET API calls.
	/// </summary>
	[Comment("Number of GET API calls made to external connections during this report job")]
	public int ApiCallGetCount { get; set; }

	/// <summary>
	/// The total number of successful API calls, there can never be more successful calls than <see cref="ApiCallTotalCount" />
	/// </summary>
	[Comment("Number of API calls to external connections that succeeded during this report job")]
	public int ApiCallSuccessCount { get; set; }

	/// <summary>
	/// The total number of failed API calls, there can never be more failed calls than <see cref="ApiCallTotalCount" />
	/// </summary>
	[Comment("Number of API calls to external connections that failed during this report job")]
	public int ApiCallFailureCount { get; set; }
}
