/*
 * Abstract base for report sections: a required name, plus ordered feature groups and features
 * that each subclass supplies.
 */
using DrameVo.Data.Interfaces;

namespace DrameVo.Data.Models;

public abstract class Section: IHasFeatureGroups, IHasFeatures
{
    public required string Name { get; set; } = string.Empty;

    public abstract List<FeatureGroup> GetOrderedFeatureGroups();

    public abstract List<Feature> GetOrderedFeatures();
}
