/*
 * Enumerates sixteen log types, each with a Description attribute giving its display text. Values
 * are implicit, 0 to 15 in declared order, so inserting a member mid-list renumbers every member
 * after it.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.ElasticSearch;

public enum ElasticSearchLogType
{
    /// <summary>
    /// AlertMagicAms is 0, so it is the value of any unset field of this type.
    /// </summary>
    [Description("AlertMagic AMS")]
    AlertMagicAms,
    [Description("AlertMagic Deployment Target")]
    AlertMagicDeploymentTarget,
    [Description("AlertMagic IMS")]
    AlertMagicIms,
    [Description("AlertMagic Integration")]
    AlertMagicIntegration,
    [Description("AlertMagic Version")]
    AlertMagicVersion,
    [Description("Batch Job")]
    BatchJob,
    [Description("Connection")]
    Connection,
    [Description("DataMagic Sync")]
    DataMagicSync,
    [Description("DataMagic Sync Execution")]
    DataMagicSyncExecution,
    [Description("Job")]
    Job,
    [Description("Notification")]
    Notification,
    [Description("Payload")]
    Payload,
    [Description("Report Job")]
    ReportJob,
    [Description("Schedule")]
    Schedule,
    [Description("Tenant")]
    Tenant,
    [Description("Worker")]
    Worker
}
