using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Created solely to facilitate the inclusion of EntityMapMetricDimensions in a DeduplicationCheck rather than using individual properties
/// </summary>
public class EventManagerDeduplicationFieldTransformation : EventManagerMapping
{
}
