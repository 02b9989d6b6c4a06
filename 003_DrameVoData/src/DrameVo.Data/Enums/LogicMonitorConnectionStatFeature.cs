/*
 * Lists 71 LogicMonitor features that a connection's statistics count, each with a display label
 * in its Description attribute that can be read through reflection in place of the member name.
 * Members take no explicit values, so each value is the member's position counting from 0.
 * Inserting a member anywhere but the end shifts the number of every member after it.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums;

/// <summary>
/// A LogicMonitor feature counted in a connection's statistics.
/// </summary>
public enum LogicMonitorConnectionStatFeature
{
    /// <summary>
    /// Value 0; each later member adds one, up to LogPipelines at 70.
    /// </summary>
    [Description("Committed Cloud Resources")]
    CommittedCloudResources,

    /// <summary>
    /// Labels keep acronyms in capitals (AWS, GCP, API), so they can't be rebuilt by splitting the
    /// member name at its capitals.
    /// </summary>
    [Description("AWS Resources")]
    AwsResources,

    [Description("Azure Resources")]
    AzureResources,

    [Description("GCP Resources")]
    GcpResources,

    /// <summary>
    /// Here the label's casing differs from the name's (MongoDB against MongoDb), so only the
    /// attribute gives the right text.
    /// </summary>
    [Description("MongoDB Atlas Resources")]
    MongoDbAtlasResources,

    [Description("Serverless Resources")]
    ServerlessResources,

    [Description("PaaS Resources")]
    PaaSResources,

    [Description("IaaS Resources")]
    IaaSResources,

    [Description("Non Compute Resources")]
    NonComputeResources,

    [Description("SaaS Resources")]
    SaaSResources,

    /// <summary>
    /// SaaSLite, value 10, is the only label among values 0 to 11 without "Resources".
    /// </summary>
    [Description("SaaS Lite")]
    SaaSLite,

    [Description("Cloud Resources Monitored With A Collector")]
    CloudResourcesMonitoredWithACollector,

    /// <summary>
    /// Devices are counted as two members: Light at 12 and Standard at 13.
    /// </summary>
    [Description("Light Devices")]
    LightDevices,

    [Description("Standard Devices")]
    StandardDevices,

    /// <summary>
    /// Start of the 26 Kubernetes members, values 14 to 39, each labelled "Kubernetes" plus the
    /// plural resource kind.
    /// </summary>
    [Description("Kubernetes Pods")]
    KubernetesPods,

    [Description("Kubernetes Storage Classes")]
    KubernetesStorageClasses,

    [Description("Kubernetes Pod Disruption Budgets")]
    KubernetesPodDisruptionBudgets,

    [Description("Kubernetes Secrets")]
    KubernetesSecrets,

    [Description("Kubernetes Config Maps")]
    KubernetesConfigMaps,

    [Description("Kubernetes Deployments")]
    KubernetesDeployments,

    [Description("Kubernetes Custom Resource Definitions")]
    KubernetesCustomResourceDefinitions,

    [Description("Kubernetes Replica Sets")]
    KubernetesReplicaSets,

    [Description("Kubernetes Endpoints")]
    KubernetesEndpoints,

    [Description("Kubernetes Jobs")]
    KubernetesJobs,

    [Description("Kubernetes Resource Quotas")]
    KubernetesResourceQuotas,

    [Description("Kubernetes Role Bindings")]
    KubernetesRoleBindings,

    [Description("Kubernetes Persistent Volumes")]
    KubernetesPersistentVolumes,

    [Description("Kubernetes Service Accounts")]
    KubernetesServiceAccounts,

    [Description("Kubernetes Cluster Roles")]
    KubernetesClusterRoles,

    [Description("Kubernetes Roles")]
    KubernetesRoles,

    [Description("Kubernetes Nodes")]
    KubernetesNodes,

    [Description("Kubernetes Persistent Volume Claims")]
    KubernetesPersistentVolumeClaims,

    [Description("Kubernetes Priority Classes")]
    KubernetesPriorityClasses,

    [Description("Kubernetes Services")]
    KubernetesServices,

    [Description("Kubernetes Cron Jobs")]
    KubernetesCronJobs,

    [Description("Kubernetes Ingresses")]
    KubernetesIngresses,

    [Description("Kubernetes Daemon Sets")]
    KubernetesDaemonSets,

    [Description("Kubernetes Network Policies")]
    KubernetesNetworkPolicies,

    [Description("Kubernetes Cluster Role Bindings")]
    KubernetesClusterRoleBindings,

    [Description("Kubernetes Stateful Sets")]
    KubernetesStatefulSets,

    /// <summary>
    /// Resource groups are counted four ways, static and dynamic, each by size and by number of
    /// properties, at values 40 to 43.
    /// </summary>
    [Description("Static Resource Groups Size")]
    StaticResourceGroupsSize,

    [Description("Number Of Static Resource Group Properties")]
    NumberOfStaticResourceGroupProperties,

    [Description("Dynamic Resource Groups Size")]
    DynamicResourceGroupsSize,

    [Description("Number Of Dynamic Resource Group Properties")]
    NumberOfDynamicResourceGroupProperties,

    [Description("Config Source Resources")]
    ConfigSourceResources,

    [Description("Committed Config Source Resources")]
    CommittedConfigSourceResources,

    [Description("Dashboards")]
    Dashboards,

    [Description("Committed Containers")]
    CommittedContainers,

    [Description("Committed Resources")]
    CommittedResources,

    [Description("Committed Services")]
    CommittedServices,

    [Description("Committed Websites")]
    CommittedWebsites,

    [Description("Instances")]
    Instances,

    [Description("Monthly Datapoints Collection Per Device")]
    MonthlyDatapointsCollectionPerDevice,

    [Description("Reports In Last 24 Hours")]
    ReportsInLast24Hours,

    [Description("Services")]
    Services,

    [Description("Websites")]
    Websites,

    [Description("Website Groups")]
    WebsiteGroups,

    [Description("Widgets")]
    Widgets,

    [Description("Alert Rules")]
    AlertRules,

    [Description("Open Alerts")]
    OpenAlerts,

    [Description("Previous Day Alerts")]
    PreviousDayAlerts,

    [Description("Saved Maps")]
    SavedMaps,

    /// <summary>
    /// External API Users and Session Users, values 62 and 63, are separate user counts, followed
    /// by User Roles at 64.
    /// </summary>
    [Description("External API Users")]
    ExternalApiUsers,

    [Description("Session Users")]
    SessionUsers,

    [Description("User Roles")]
    UserRoles,

    [Description("Complex Datapoints")]
    ComplexDatapoints,

    [Description("Dynamic Thresholds")]
    DynamicThresholds,

    [Description("Total Datapoints")]
    TotalDatapoints,

    /// <summary>
    /// The three log members, values 68 to 70, end the list; a new member added after LogPipelines
    /// leaves all existing values unchanged.
    /// </summary>
    [Description("Log Alert Conditions")]
    LogAlertConditions,

    [Description("Log Partitions")]
    LogPartitions,

    [Description("Log Pipelines")]
    LogPipelines
}
