/*
 * Returns a list of FeatureGroup items in an order the implementer defines.
 */
using DrameVo.Data.Models;

namespace DrameVo.Data.Interfaces;

public interface IHasFeatureGroups
{
    List<FeatureGroup> GetOrderedFeatureGroups();
}
