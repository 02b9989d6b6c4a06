/*
 * Three fixed report sections, each exposing a set of Feature properties and no feature groups.
 * Every Feature starts with its own feature type and a zero count. GetOrderedFeatures reads the
 * current property values on each call, so assigning a new Feature to a property changes later
 * results. The returned order differs from the order in which the properties are declared.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models;

public class UsersAndRolesStats: Section
{
    /// <summary>
    /// Always returns an empty list, because these sections have only flat features.
    /// </summary>
    public override List<FeatureGroup> GetOrderedFeatureGroups() => new List<FeatureGroup>();

    public override List<Feature> GetOrderedFeatures() =>
    [
        SessionUsers, UserRoles, ExternalApiUsers
    ];
    
    /// <summary>
    /// Section.Name is required, so creating any of these sections still needs Name set in the
    /// initializer.
    /// </summary>
    public Feature ExternalApiUsers { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.ExternalApiUsers };
    public Feature SessionUsers { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.SessionUsers };
    public Feature UserRoles { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.UserRoles };
}

public class ThresholdsAndDatapoints: Section
{
    public override List<FeatureGroup> GetOrderedFeatureGroups() => new List<FeatureGroup>();
    public override List<Feature> GetOrderedFeatures() =>
    [
        ComplexDatapoints, DynamicThresholds, TotalDatapoints
    ];
    
    public Feature ComplexDatapoints { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.ComplexDatapoints };
    public Feature DynamicThresholds { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.DynamicThresholds };
    public Feature TotalDatapoints { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.TotalDatapoints };
}

public class LogStats : Section
{
    public override List<FeatureGroup> GetOrderedFeatureGroups() => new List<FeatureGroup>();
    /// <summary>
    /// The list starts with partitions and ends with alert conditions.
    /// </summary>
    public override List<Feature> GetOrderedFeatures() =>
    [
        Partitions, Pipelines, AlertConditions
    ];
    
    public Feature AlertConditions { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.LogAlertConditions };
    public Feature Partitions { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.LogPartitions };
    public Feature Pipelines { get; set; } = new() { FeatureType = LogicMonitorConnectionStatFeature.LogPipelines };
}
