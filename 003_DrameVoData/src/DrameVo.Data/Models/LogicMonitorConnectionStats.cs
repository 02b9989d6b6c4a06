/*
 * Builds a fixed, ordered catalogue of statistic slots for a monitoring connection. It has five
 * sections, and each section exposes feature groups, loose features, or both. Every Feature starts
 * tagged with its enum value. Consumers call GetSections for the section order, then call
 * GetOrderedFeatureGroups and GetOrderedFeatures on each section. Those lists are rebuilt on every
 * call from the current property values, so assigning a new section, group or feature to a
 * property changes what the next call returns. Property initializers run once per instance, so
 * each new stats object gets its own Section, FeatureGroup and Feature objects instead of sharing
 * them with other instances.
 */
namespace DrameVo.Data.Models;

using System.Collections.Generic;

public class LogicMonitorConnectionStats
{
    /// <summary>
    /// Returns a new list each call, in the order Resources, AlertsAndMaps, UsersAndRoles,
    /// ThresholdsAndDatapoints, Logs, which is not the order the properties are declared below. A
    /// new section property reaches callers only once it is added to this list, and its type must
    /// derive from Section to fit here.
    /// </summary>
    public List<Section> GetSections()
    {
        return new List<Section>()
        {
            Resources,
            AlertsAndMaps,
            UsersAndRoles,
            ThresholdsAndDatapoints,
            Logs,
        };
    }

    /// <summary>
    /// Section with no feature groups whose four features come from GetOrderedFeatures. The Name
    /// set here, as with each section below, is that section's label.
    /// </summary>
    public AlertsAndMapsStats AlertsAndMaps { get; set; } = new AlertsAndMapsStats() { Name = "Alerts and Maps"};

    /// <summary>
    /// Only Name is set here; every other member of this section keeps whatever default the
    /// LogStats type gives it.
    /// </summary>
    public LogStats Logs { get; set; } = new LogStats() { Name = "Logs" };

    /// <summary>
    /// Holds all six feature groups and no loose features, so its 58 features are reachable only
    /// through GetOrderedFeatureGroups.
    /// </summary>
    public Resources Resources { get; set; } = new Resources() { Name = "Resources" };

    /// <summary>
    /// The property and its type share one name. Only the Name label is set, and every other member
    /// keeps the type's defaults.
    /// </summary>
    public ThresholdsAndDatapoints ThresholdsAndDatapoints { get; set; } = 
        new ThresholdsAndDatapoints()
        {
            Name = "Thresholds and Datapoints"
        };

    /// <summary>
    /// Like Logs, only the Name label is set here; GetSections places this section third even
    /// though it is declared last.
    /// </summary>
    public UsersAndRolesStats UsersAndRoles { get; set; } = new UsersAndRolesStats() { Name = "Users and Roles" };
}

/// <summary>
/// Section whose statistics all sit in named FeatureGroups. In every group, each Features entry is
/// keyed by the same enum value as that Feature's FeatureType, so looking a feature up by its enum
/// returns the Feature carrying that same value.
/// </summary>
public class Resources : Section
{
    /// <summary>
    /// Lists the groups in display order, matching the declaration order below. Their sizes are 9
    /// cloud, 2 SaaS, 3 device, 26 Kubernetes, 4 resource-group and 14 other features,
    /// 9+2+3+26+4+14 = 58 in all. A group property that is not added here is never returned to
    /// callers.
    /// </summary>
    public override List<FeatureGroup> GetOrderedFeatureGroups()
    {
        return new List<FeatureGroup>()
        {
            CloudResources,
            SaaSResources,
            Devices,
            Kubernetes,
            ResourceGroups,
            Other
        };
    }

    /// <summary>
    /// The list is empty rather than null, so callers that walk both getters can iterate it without
    /// a null check.
    /// </summary>
    public override List<Feature> GetOrderedFeatures()
    {
        // Resources has no top-level features outside of the FeatureGroup members,
        // so return an empty list
        return new();
    }

    /// <summary>
    /// Nine cloud-type counters: a committed total, per-provider counts, and counts by resource
    /// kind (serverless, PaaS, IaaS, non-compute). When adding one, the dictionary key and the
    /// Feature's FeatureType must be the same enum value; nothing enforces this except the code
    /// written here.
    /// </summary>
    public FeatureGroup CloudResources { get; set; } = new FeatureGroup()
    {
        Name = "Cloud Resources",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedCloudResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedCloudResources
                }
            },
            { 
                Enums.LogicMonitorConnectionStatFeature.AwsResources, 
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.AwsResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.AzureResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.AzureResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.GcpResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.GcpResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.MongoDbAtlasResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.MongoDbAtlasResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.ServerlessResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.ServerlessResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.PaaSResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.PaaSResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.IaaSResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.IaaSResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.NonComputeResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.NonComputeResources,
                }
            }
        }
    };

    /// <summary>
    /// Two counters: the full SaaSResources count and the SaaSLite count, keyed like every other
    /// group.
    /// </summary>
    public FeatureGroup SaaSResources { get; set; } = new FeatureGroup()
    {
        Name = "SaaS Resources",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.SaaSResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.SaaSResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.SaaSLite,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.SaaSLite
                }
            }
        }
    };

    /// <summary>
    /// Three device counters: cloud resources monitored with a collector, light devices and
    /// standard devices.
    /// </summary>
    public FeatureGroup Devices { get; set; } = new FeatureGroup()
    {
        Name = "Devices",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.CloudResourcesMonitoredWithACollector,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CloudResourcesMonitoredWithACollector
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.LightDevices,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.LightDevices
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.StandardDevices,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.StandardDevices
                }
            }
        }
    };

    /// <summary>
    /// The largest group, with 26 counters, one per object kind. Its label is "Kubernetes
    /// Resources" although the property is named Kubernetes; the label shown comes from Name, not
    /// from the property name.
    /// </summary>
    public FeatureGroup Kubernetes { get; set; } = new FeatureGroup()
    {
        Name = "Kubernetes Resources",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesPods,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesPods
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesStorageClasses,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesStorageClasses
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesPodDisruptionBudgets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesPodDisruptionBudgets
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesSecrets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesSecrets
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesConfigMaps,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesConfigMaps
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesDeployments,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesDeployments
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesCustomResourceDefinitions,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesCustomResourceDefinitions
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesReplicaSets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesReplicaSets
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesEndpoints,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesEndpoints
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesJobs,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesJobs
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesResourceQuotas,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesResourceQuotas
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesRoleBindings,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesRoleBindings
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesPersistentVolumes,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesPersistentVolumes
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesServiceAccounts,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesServiceAccounts
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesClusterRoles,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesClusterRoles
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesRoles,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesRoles
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesNodes,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesNodes
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesPersistentVolumeClaims,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesPersistentVolumeClaims
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesPriorityClasses,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesPriorityClasses
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesServices,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesServices
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesCronJobs,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesCronJobs
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesIngresses,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesIngresses
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesDaemonSets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesDaemonSets
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesNetworkPolicies,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesNetworkPolicies
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesClusterRoleBindings,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesClusterRoleBindings
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.KubernetesStatefulSets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.KubernetesStatefulSets
                }
            }
        }
    };

    /// <summary>
    /// Four counters that pair a size with a property count, once for static resource groups and
    /// once for dynamic ones.
    /// </summary>
    public FeatureGroup ResourceGroups { get; set; } = new FeatureGroup()
    {
        Name = "Resource Groups",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.StaticResourceGroupsSize,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.StaticResourceGroupsSize
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.NumberOfStaticResourceGroupProperties,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.NumberOfStaticResourceGroupProperties
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.DynamicResourceGroupsSize,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.DynamicResourceGroupsSize
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.NumberOfDynamicResourceGroupProperties,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.NumberOfDynamicResourceGroupProperties
                }
            }
        }
    };

    /// <summary>
    /// Fourteen counters that belong to no other group. These include config-source and committed
    /// totals, dashboards, instances, monthly datapoints per device, reports in the last 24 hours,
    /// services, websites, website groups and widgets.
    /// </summary>
    public FeatureGroup Other { get; set; } = new FeatureGroup()
    {
        Name = "Other",
        Features = new()
        {
            {
                Enums.LogicMonitorConnectionStatFeature.ConfigSourceResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.ConfigSourceResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedConfigSourceResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedConfigSourceResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.Dashboards,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.Dashboards
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedContainers,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedContainers
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedResources,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedResources
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedServices,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedServices
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.CommittedWebsites,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.CommittedWebsites
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.Instances,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.Instances
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.MonthlyDatapointsCollectionPerDevice,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.MonthlyDatapointsCollectionPerDevice
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.ReportsInLast24Hours,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.ReportsInLast24Hours
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.Services,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.Services
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.Websites,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.Websites
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.WebsiteGroups,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.WebsiteGroups
                }
            },
            {
                Enums.LogicMonitorConnectionStatFeature.Widgets,
                new Feature
                {
                    FeatureType = Enums.LogicMonitorConnectionStatFeature.Widgets
                }
            }
        }
    };
}

/// <summary>
/// The reverse shape of Resources: loose features and no groups. This is why a consumer has to call
/// both getters on every section to find all of its features.
/// </summary>
public class AlertsAndMapsStats : Section
{
    /// <summary>
    /// A fresh empty list rather than null, so iterating it is harmless.
    /// </summary>
    public override List<FeatureGroup> GetOrderedFeatureGroups()
    {
        // AlertsAndMaps has no groups. Its features are AlertRules, OpenAlerts,
        // PreviousDayAlerts and SavedMaps, returned in the below order.
        return new();
    }

    /// <summary>
    /// Builds a new list on each call from the four properties' current values, so the next call
    /// picks up any Feature that has been reassigned.
    /// </summary>
    public override List<Feature> GetOrderedFeatures()
    {
        return new()
        {
            AlertRules,
            OpenAlerts,
            PreviousDayAlerts,
            SavedMaps
        };
    }

    /// <summary>
    /// Each feature here is created with only FeatureType set, so every other Feature member starts
    /// at its default value.
    /// </summary>
    public Feature AlertRules { get; set; } = new Feature()
    {
        FeatureType = Enums.LogicMonitorConnectionStatFeature.AlertRules,
    };
    /// <summary>
    /// Same pattern as AlertRules. Declaration order here has no effect; only the list in
    /// GetOrderedFeatures sets the order.
    /// </summary>
    public Feature OpenAlerts { get; set; } = new Feature()
    {
        FeatureType = Enums.LogicMonitorConnectionStatFeature.OpenAlerts
    };

    /// <summary>
    /// Listed third by GetOrderedFeatures, between OpenAlerts and SavedMaps.
    /// </summary>
    public Feature PreviousDayAlerts { get; set; } = new Feature()
    {
        FeatureType = Enums.LogicMonitorConnectionStatFeature.PreviousDayAlerts
    };

    /// <summary>
    /// Last entry returned by GetOrderedFeatures.
    /// </summary>
    public Feature SavedMaps { get; set; } = new Feature()
    {
        FeatureType = Enums.LogicMonitorConnectionStatFeature.SavedMaps
    };
}
