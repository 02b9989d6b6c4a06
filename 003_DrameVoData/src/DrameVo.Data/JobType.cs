/*
 * Kinds of background job, numbered 0 to 8, each with a short Description label.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum JobType
{
	[Description("Document Conversion")]
	DocumentConversionJob = 0,
	[Description("Chart")]
	ChartJob = 1,
	/// <summary>
	/// The Descriptions drop the job wording from the names: ReportBatchJobExecutableJob shows as
	/// "Batch Job" and SubscriptionExpiryNotificationJob as "Subscription Expiry".
	/// </summary>
	[Description("Batch Job")]
	ReportBatchJobExecutableJob = 2,
	[Description("HTML Document")]
	HtmlExecutableJob = 3,
	[Description("Ageing Event")]
	AgeingEventJob = 4,
	[Description("Subscription Expiry")]
	SubscriptionExpiryNotificationJob = 5,
	[Description("RmScript")]
	RmScriptExecutableJob = 6,
	[Description("DataMagic Sync")]
	DataMagicSyncExecutionJob = 7,
	[Description("ConnectMagic Sync")]
	ConnectMagicSyncJob = 8,
}
