/*
 * Carries one tenant's batch of metric readings in a wire format whose DataContract and JSON
 * member names match. ToMetrics flattens the batch into Metric objects. Each Metric gets its
 * fields from one entry plus the batch-level TenantId and system, so entries never carry either
 * value themselves.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class MetricBatch
{
    [DataMember(Name = "TenantId")]
    [JsonPropertyName("TenantId")]
    public int TenantId { get; set; }

    /// <summary>
    /// Serialized as "System" although the property is DrameVoSystem; every Metric built by
    /// ToMetrics receives this value.
    /// </summary>
    [DataMember(Name = "System")]
    [JsonPropertyName("System")]
    public required string DrameVoSystem { get; set; }

    [DataMember(Name = "BatchEntries")]
    [JsonPropertyName("BatchEntries")]
    public IList<MetricBatchEntry> BatchEntries { get; set; } = [];

    /// <summary>
    /// Builds a new list with one Metric per entry, in BatchEntries order, and maps
    /// IsAdditionalMetric to IsAdditionalMetricType; an empty batch gives an empty list.
    /// </summary>
    public IList<Metric> ToMetrics()
    {
        var metricGroup = new List<Metric>();
        foreach (var batchEntry in BatchEntries)
        {
            metricGroup.Add(new Metric
            {
                AdditionalMetricDimension1Value = batchEntry.AdditionalMetricDimension1Value,
                AdditionalMetricDimension2Value = batchEntry.AdditionalMetricDimension2Value,
                AdditionalMetricDimension3Value = batchEntry.AdditionalMetricDimension3Value,
                Dimension1 = batchEntry.Dimension1,
                Dimension2 = batchEntry.Dimension2,
                Dimension3 = batchEntry.Dimension3,
                IsAdditionalMetricType = batchEntry.IsAdditionalMetric,
                Name = batchEntry.Name,
                PeriodDurationSeconds = batchEntry.PeriodDurationSeconds,
                PeriodStartUtc = batchEntry.PeriodStartUtc,
                System = DrameVoSystem,
                TenantId = TenantId,
                Value = batchEntry.Value,
            });
        }
        return metricGroup;
    }
}
