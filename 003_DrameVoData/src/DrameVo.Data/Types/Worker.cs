namespace DrameVo.Data;

using DrameVo.Data.Attributes;

using Microsoft.EntityFrameworkCore;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

public class Worker : NamedItem
{
    /// <summary>
    /// JobClaims starts empty so new workers can have claims added before being saved.
    /// </summary>
    public Worker()
    {
        JobClaims = new List<JobClaim>();
    }

    /// <summary>
    /// Read together with the heartbeat interval elsewhere. A null value means no heartbeat has
    /// been recorded yet.
    /// </summary>
    [DisableAuditing]
    [Comment("UTC timestamp of the last heartbeat reported by this worker, used to detect unresponsive/dead workers")]
    public DateTime? LastHeartbeatDateTimeUtc { get; set; }

    /// <summary>
    /// The ID of the job (data control task, data process task, etc.) that this worker
    /// is currently processing. Null when the worker is idle.
    /// </summary>
    [Comment("Foreign key reference to the job currently being processed by this worker, or null when idle")]
    public int? CurrentJobId { get; set; }
    
    /// <summary>
    /// The software version reported by the worker on startup.
    /// </summary>
    [Comment("Software version reported by the worker on startup")]
    [MaxLength(50)]
    public string Version { get; set; }

    /// <summary>
    /// The Kubernetes node name where this worker pod is running.
    /// Populated from the KUBERNETES_NODE_NAME environment variable.
    /// </summary>
    [Comment("Kubernetes node name where this worker pod is running, from the KUBERNETES_NODE_NAME environment variable")]
    [MaxLength(200)]
    public string? KubernetesNodeName { get; set; }

    /// <summary>
    /// The type of job currently being executed by this worker
    /// </summary>
    [DisableAuditing]
    [Comment("Type of job currently being executed by this worker")]
    public JobType? CurrentJobType { get; set; }

    /// <summary>
    /// The name of the tenant associated with the current job
    /// </summary>
    [MaxLength(200)]
    [DisableAuditing]
    [Comment("Name of the tenant associated with the current job")]
    public string? CurrentJobTenantName { get; set; }

    /// <summary>
    /// Entity type of the source that triggered the current job (e.g. "ReportSchedule", "DataMagicSync")
    /// </summary>
    [MaxLength(100)]
    [DisableAuditing]
    [Comment("Entity type of the source that triggered the current job (e.g. ReportSchedule, DataMagicSync)")]
    public string? CurrentJobEntityType { get; set; }

    /// <summary>
    /// Entity ID of the source that triggered the current job, for table joins
    /// </summary>
    [DisableAuditing]
    [Comment("Entity ID of the source that triggered the current job, for table joins")]
    public int? CurrentJobEntityId { get; set; }

    /// <summary>
    /// Entity name of the source that triggered the current job
    /// </summary>
    [MaxLength(500)]
    [DisableAuditing]
    [Comment("Entity name of the source that triggered the current job")]
    public string? CurrentJobEntityName { get; set; }

    /// <summary>
    /// The JobClaim rows assigned to this worker (EF Core navigation property for its current workload).
    /// </summary>
    public virtual ICollection<JobClaim> JobClaims { get; set; }
}
