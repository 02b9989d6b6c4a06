/*
 * Returns a list of Feature items in an order the implementer defines.
 */
using DrameVo.Data.Models;

namespace DrameVo.Data.Interfaces;

public interface IHasFeatures
{
    List<Feature> GetOrderedFeatures();
}
