using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace DrameVo.Data;

[DataContract]
public class MetricBatch
{
    [DataMember(Name = "TenantId")]
    [JsonPropertyName("TenantId")]
    public int TenantId { get; set; }

    [DataMember(Name = "System")]
    [JsonPropertyName("System")]
    public required string DrameVoSystem { get; set; }

    [DataMember(Name = "BatchEntries")]
    [JsonPropertyName("BatchEntries")]
    public IList<MetricBatchEntry> BatchEntries { get; set; } = [];

    public IList<Metric> ToMetrics()
    {
        var metricGroup = new List<Metric>();
        foreach (var mBE in BatchEntries)
        {
            metricGroup.Add(new Metric
            {
                AdditionalMetricDimension1Value = mBE.AdditionalMetricDimension1Value,
                AdditionalMetricDimension2Value = mBE.AdditionalMetricDimension2Value,
                AdditionalMetricDimension3Value = mBE.AdditionalMetricDimension3Value,
                Dimension1 = mBE.Dimension1,
                Dimension2 = mBE.Dimension2,
                Dimension3 = mBE.Dimension3,
                IsAdditionalMetricType = mBE.IsAdditionalMetric,
                Name = mBE.Name,
                PeriodDurationSeconds = mBE.PeriodDurationSeconds,
                PeriodStartUtc = mBE.PeriodStartUtc,
                System = DrameVoSystem,
                TenantId = TenantId,
                Value = mBE.Value,
            });
        }
        return metricGroup;
    }
}
