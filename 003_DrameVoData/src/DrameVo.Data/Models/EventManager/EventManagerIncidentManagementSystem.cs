using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents an Incident Management System (IMS) remote system (e.g. Jira, ServiceNow) 
/// to which incidents/problems can be created or updated
/// </summary>
public class EventManagerIncidentManagementSystem : EventManagerRemoteSystem

{
    /// <summary>
    /// Name of the field in the Incident Management System entity that holds the incident number reference
    /// </summary>
    [Comment("Name of the field in the Incident Management System entity that holds the incident number reference")]
    public string? IncidentNumberField { get; set; }
    
    /// <summary>
    /// JSON-serialized type-specific configuration (e.g. account, username, type) for this Incident Management System
    /// </summary>
    [Comment("JSON-serialized type-specific configuration (e.g. account, username, type) for this Incident Management System")]
    public string? ConfigJson { get; set; }

}
