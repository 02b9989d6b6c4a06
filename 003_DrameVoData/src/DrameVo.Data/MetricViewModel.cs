/*
 * Holds one metric reading for display, with the period, system, name, value and dimension fields
 * of a Metric but no tenant, additional-metric flag or serialization attributes; every string
 * starts empty rather than null.
 */
namespace DrameVo.Data;

public class MetricViewModel
{
    public DateTime PeriodStartUtc { get; set; }

    public int PeriodDurationSeconds { get; set; }

    public string System { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public double Value { get; set; }

    public string AdditionalMetricDimension1Value { get; set; } = string.Empty;

    public string AdditionalMetricDimension2Value { get; set; } = string.Empty;

    public string AdditionalMetricDimension3Value { get; set; } = string.Empty;

    public string Dimension1 { get; set; } = string.Empty;

    public string Dimension2 { get; set; } = string.Empty;

    public string Dimension3 { get; set; } = string.Empty;
}
