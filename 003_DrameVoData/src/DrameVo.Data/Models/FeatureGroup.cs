/*
 * Groups features under a name, keyed by feature type, with an optional group-level count and
 * limits. Its display members mirror Feature's but allow a null count, which gives an empty
 * formatted count and no exceeded state. All derived members are JSON-ignored.
 */
using DrameVo.Data.Enums;
using DrameVo.Data.Interfaces;
using System.Globalization;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Models;

public class FeatureGroup: IHasFeatures
{
    public required string Name { get; set; }
    public long? Count { get; set; }
    public long? WarningLimit { get; set; }
    public long? ErrorLimit { get; set; }

    [JsonIgnore]
    public string TextClass
    {
        get
        {
            if (IsErrorLimitExceeded) return "ms-3 text-secondary small text-danger";
            // Each state keeps the base spacing and muted classes and appends a color class, so an
            // error carries both text-secondary and text-danger.
            return IsWarningLimitExceeded ? "ms-3 text-secondary small text-warning" : "ms-3 text-secondary small";
        }
    }

    [JsonIgnore]
    public string ToolTip
    {
        get
        {
            if (IsErrorLimitExceeded) return "Error Limit Exceeded";
            return IsWarningLimitExceeded ? "Warning Limit Exceeded" : string.Empty;
        }
    }

    [JsonIgnore]
    public string FormattedCount
    {
        get
        {
            if (Count == null) return string.Empty;
            var countText = Count.Value.ToString("N0", CultureInfo.InvariantCulture);
            if (ErrorLimit is > 0)
                countText += " / " + ErrorLimit.Value.ToString("N0", CultureInfo.InvariantCulture);
            else if (WarningLimit is > 0)
                countText += " / " + WarningLimit.Value.ToString("N0", CultureInfo.InvariantCulture);
            return countText;
        }
    }

    [JsonIgnore]
    public bool IsErrorLimitExceeded => Count is not null && ErrorLimit is not (null or 0) && Count > ErrorLimit;

    [JsonIgnore]
    public bool IsWarningLimitExceeded => Count is not null && WarningLimit is not (null or 0) && Count > WarningLimit;

    [JsonIgnore]
    public bool IsLimitExceeded => IsWarningLimitExceeded || IsErrorLimitExceeded;

    /// <summary>
    /// The required modifier still forces callers to set this in their object initializer, even
    /// though it has an empty default.
    /// </summary>
    public required Dictionary<LogicMonitorConnectionStatFeature, Feature> Features { get; set; } = [];

    /// <summary>
    /// Returns a new list on each call in the dictionary's enumeration order, with no sorting by
    /// key.
    /// </summary>
    public List<Feature> GetOrderedFeatures() => Features.Values.ToList();
}
