/*
 * Copies each field of a Metric one-to-one into a new MetricViewModel with no conversion or
 * defaults; a null metric throws NullReferenceException when its first property is read.
 */
namespace DrameVo.Data.Extensions;

public static class MetricExtensions
{
    public static MetricViewModel ToViewModel(this Metric metric)
    {
        return new MetricViewModel()
        {
            AdditionalMetricDimension1Value = metric.AdditionalMetricDimension1Value,
            AdditionalMetricDimension2Value = metric.AdditionalMetricDimension2Value,
            AdditionalMetricDimension3Value = metric.AdditionalMetricDimension3Value,
            Dimension1 = metric.Dimension1,
            Dimension2 = metric.Dimension2,
            Dimension3 = metric.Dimension3,
            Name = metric.Name,
            PeriodDurationSeconds = metric.PeriodDurationSeconds,
            PeriodStartUtc = metric.PeriodStartUtc,
            System = metric.System,
            Value = metric.Value,
        };
    }
}
