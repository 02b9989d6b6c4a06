/*
 * Describes one metric reading within a batch: a value for a named metric over a period that
 * starts at PeriodStartUtc and lasts PeriodDurationSeconds. It also holds three dimension strings
 * and three additional-metric dimension values. Each member has the same DataContract and JSON
 * name, so both serializers read and write identical field names.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class MetricBatchEntry
{
    [DataMember(Name = "PeriodStartUtc")]
    [JsonPropertyName("PeriodStartUtc")]
    public DateTime PeriodStartUtc { get; set; }

    [DataMember(Name = "PeriodDurationSeconds")]
    [JsonPropertyName("PeriodDurationSeconds")]
    public int PeriodDurationSeconds { get; set; }

    [DataMember(Name = "Name")]
    [JsonPropertyName("Name")]
    public required string Name { get; set; }

    [DataMember(Name = "Value")]
    [JsonPropertyName("Value")]
    public double Value { get; set; }

    /// <summary>
    /// MetricBatch.ToMetrics copies this flag to Metric.IsAdditionalMetricType.
    /// </summary>
    [DataMember(Name = "IsAdditionalMetric")]
    [JsonPropertyName("IsAdditionalMetric")]
    public bool IsAdditionalMetric { get; set; }

    /// <summary>
    /// These six strings start empty when the object is built through its constructor, so ToMetrics
    /// passes empty strings rather than null for unset dimensions.
    /// </summary>
    [DataMember(Name = "Dimension1")]
    [JsonPropertyName("Dimension1")]
    public string Dimension1 { get; set; } = string.Empty;

    [DataMember(Name = "Dimension2")]
    [JsonPropertyName("Dimension2")]
    public string Dimension2 { get; set; } = string.Empty;

    [DataMember(Name = "Dimension3")]
    [JsonPropertyName("Dimension3")]
    public string Dimension3 { get; set; } = string.Empty;

    [DataMember(Name = "AdditionalMetricDimension1Value")]
    [JsonPropertyName("AdditionalMetricDimension1Value")]
    public string AdditionalMetricDimension1Value { get; set; } = string.Empty;

    [DataMember(Name = "AdditionalMetricDimension2Value")]
    [JsonPropertyName("AdditionalMetricDimension2Value")]
    public string AdditionalMetricDimension2Value { get; set; } = string.Empty;

    [DataMember(Name = "AdditionalMetricDimension3Value")]
    [JsonPropertyName("AdditionalMetricDimension3Value")]
    public string AdditionalMetricDimension3Value { get; set; } = string.Empty;
}
