using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using System.Text.Json.Serialization;
using DrameVo.Data.Extensions;

namespace DrameVo.Data;

/// <summary>
/// Represents a system configuration setting stored as a key-value pair
/// Settings control various application behaviors and configurations
/// </summary>
[DebuggerDisplay("{SettingKey}: {Value}")]
public class Setting : IdentifiedItem
{
    /// <summary>
    /// Enumerated key identifying the specific system setting
    /// </summary>
    [Comment("Enumerated key identifying the specific system setting")]
    public SettingKey SettingKey { get; set; }

    /// <summary>
    /// String value of the setting, format depends on setting type
    /// </summary>
    [Comment("String value of the setting, format depends on setting type")]
    public string Value { get; set; }

    /// <summary>
    /// Human-readable string representation of the setting key
    /// </summary>
    [Comment("Human-readable string representation of the setting key")]
    [NotMapped]
    [JsonIgnore]
    public string SettingKeyString => SettingKey.ToString().Replace("_", ": ").DeCamelCase();
}

/// <summary>
/// Attribute used to define validation rules, defaults, and metadata for setting keys
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public sealed class SettingAttribute : Attribute
{
    /// <summary>
    /// Set only by the constructor. Attribute arguments must be compile-time constants, so each
    /// key's rules are fixed at build time.
    /// </summary>
    private readonly string _defaultValue;
    private readonly string _helpText;
    private readonly string _regex;
    private readonly SettingDeprecationInfo _settingDeprecationInfo;
    private readonly string _validationMessage;
    private readonly bool _isPublic;
    private readonly int _intMin;
    private readonly int _intMax;

    /// <summary>
    /// Initializes a new instance of the SettingAttribute class with explicit integer bounds
    /// </summary>
    /// <param name="regex">The regular expression used to validate setting values</param>
    /// <param name="validationMessage">The message displayed when validation fails</param>
    /// <param name="defaultValue">The default value for the setting</param>
    /// <param name="helpText">Help text describing the setting usage</param>
    /// <param name="settingDeprecationInfo">Whether the setting is current or deprecated</param>
    /// <param name="isPublic">Whether the setting is exposed publicly via the API</param>
    /// <param name="intMin">Minimum permitted value for int-based settings</param>
    /// <param name="intMax">Maximum permitted value for int-based settings</param>
    public SettingAttribute(
        string regex,
        string validationMessage,
        string defaultValue,
        string helpText,
        SettingDeprecationInfo settingDeprecationInfo = SettingDeprecationInfo.IsCurrent,
        bool isPublic = false,
        int intMin = 1,
        int intMax = int.MaxValue)
    {
        _defaultValue = defaultValue;
        _helpText = helpText;
        _regex = regex;
        _settingDeprecationInfo = settingDeprecationInfo;
        _validationMessage = validationMessage;
        _isPublic = isPublic;
        _intMin = intMin;
        _intMax = intMax;
    }

    /// <summary>
    /// Gets the minimum permitted integer value for an int-based setting.
    /// </summary>
    public static int GetInt32MinPermitted(SettingKey settingKey)
    {
        // A key without a SettingAttribute falls back to 1, the same as the constructor's default,
        // so such a key is bounded like one declared without an explicit intMin.
        return GetAttribute(settingKey)?._intMin ?? 1;
    }

    /// <summary>
    /// Gets the maximum permitted integer value for an int-based setting.
    /// </summary>
    public static int GetInt32MaxPermitted(SettingKey settingKey)
    {
        // Same fallback rule as the minimum: no attribute gives int.MaxValue, matching the
        // constructor default.
        return GetAttribute(settingKey)?._intMax ?? int.MaxValue;
    }

    /// <summary>
    /// Gets the regex used to validate a setting value.
    /// </summary>
    public static string GetRegex(SettingKey settingKey)
    {
        // With no attribute, any non-empty value passes. "." does not match a newline here, so a
        // value with a line break in the middle fails.
        return GetAttribute(settingKey)?._regex ?? "^.+$";
    }

    /// <summary>
    /// Gets the validation message used when regex validation fails.
    /// </summary>
    public static string GetValidationMessage(SettingKey settingKey)
    {
        // Null when the key has no attribute. Callers must allow for a missing message.
        return GetAttribute(settingKey)?._validationMessage;
    }

    /// <summary>
    /// Gets the default value for the specified setting key.
    /// </summary>
    public static string GetDefaultValue(SettingKey settingKey)
    {
        // Throws both when the key has no attribute and when its attribute was given a null
        // defaultValue.
        return GetAttribute(settingKey)?._defaultValue
               ?? throw new DataException($"No default value defined for setting {settingKey}");
    }

    /// <summary>
    /// Gets help text documenting the specified setting key.
    /// </summary>
    public static string GetHelpText(SettingKey settingKey)
    {
        // Null when the key has no attribute.
        return GetAttribute(settingKey)?._helpText;
    }

    /// <summary>
    /// Gets whether the setting key is currently active and not deprecated.
    /// </summary>
    public static bool IsCurrent(SettingKey settingKey)
    {
        // If the attribute is missing, null is compared with IsCurrent, which gives false. Such a
        // key is treated as not current.
        return GetAttribute(settingKey)?._settingDeprecationInfo == SettingDeprecationInfo.IsCurrent;
    }

    /// <summary>
    /// Gets whether the setting may be exposed publicly via the API.
    /// </summary>
    public static bool IsPublic(SettingKey settingKey)
    {
        // A key without an attribute is never public.
        return GetAttribute(settingKey)?._isPublic ?? false;
    }

    /// <summary>
    /// Looks the attribute up by reflection on every call; nothing is cached.
    /// </summary>
    private static SettingAttribute GetAttribute(SettingKey settingKey)
    {
        // An enum value with no named member, such as an undefined number, formats as digits.
        // GetMember then returns nothing, and the result is null.
        return (SettingAttribute)typeof(SettingKey)
            .GetMember(settingKey.ToString())
            .FirstOrDefault()
            ?.GetCustomAttributes(typeof(SettingAttribute), false)
            .FirstOrDefault();
    }
}
