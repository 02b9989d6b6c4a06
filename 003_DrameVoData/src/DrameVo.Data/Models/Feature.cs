/*
 * Holds one feature's count with optional warning and error limits, and derives display values
 * from them: a name from the enum description, a text class, a tooltip and a count-over-limit
 * string. The derived members are JSON-ignored, so only the type, count and limits serialize. The
 * error state takes priority over the warning state.
 */
using DrameVo.Data.Enums;
using DrameVo.Data.Extensions;
using System.Globalization;
using System.Text.Json.Serialization;

namespace DrameVo.Data.Models;

public class Feature
{
    [JsonIgnore]
    public string Name => FeatureType.GetEnumDescription();
    public required LogicMonitorConnectionStatFeature FeatureType { get; set; }
    public long Count { get; set; } = 0;
    public long? WarningLimit { get; set; }
    public long? ErrorLimit { get; set; }

    [JsonIgnore]
    public string TextClass
    {
        get
        {
            if (IsErrorLimitExceeded) return "text-danger";
            return IsWarningLimitExceeded ? "text-warning" : string.Empty;
        }
    }

    [JsonIgnore]
    public string Tooltip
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
            var countText = Count.ToString("N0", CultureInfo.InvariantCulture);
            // Shows the error limit when it is positive, otherwise a positive warning limit: Count
            // 1234 with ErrorLimit 2000 gives "1,234 / 2,000".
            if (ErrorLimit is > 0)
                countText += " / " + ErrorLimit.Value.ToString("N0", CultureInfo.InvariantCulture);
            else if (WarningLimit is > 0)
                countText += " / " + WarningLimit.Value.ToString("N0", CultureInfo.InvariantCulture);
            return countText;
        }
    }

    [JsonIgnore]
    public bool IsLimitExceeded => IsWarningLimitExceeded || IsErrorLimitExceeded;

    [JsonIgnore]
    public bool IsErrorLimitExceeded => ErrorLimit is not (null or 0) && Count > ErrorLimit;

    [JsonIgnore]
    public bool IsWarningLimitExceeded => WarningLimit is not (null or 0) && Count > WarningLimit;

}
