using System;
using System.Linq;
using System.Reflection;
using DrameVo.Data.Enums;

namespace DrameVo.Data;
/// <summary>
/// Contains details about an achievement.
/// </summary>
/// <remarks>
/// Used to set details on <see cref="Achievement"/> enum fields.
/// </remarks>
/// <seealso cref="System.Attribute" />
[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public sealed class AchievementDetailsAttribute : Attribute
{
    private readonly string _reason;

    public string Name { get; }
    public string? Commentary1 { get; }
    public string? Commentary10 { get; }
    public string? Commentary100 { get; }
    public string? Commentary1000 { get; }
    public string? Commentary10000 { get; }

    /// <summary>
    /// Initialises a new instance of the <see cref="AchievementDetailsAttribute"/> class.
    /// </summary>
    /// <param name="name">The achievement name, this is weird but it is now too late to change it.</param>
    /// <param name="reason">The reason for the achievement, must support the idiom to pluralise with 's.</param>
    /// <param name="commentaries">The achievement commentaries, up to 5.</param>
    public AchievementDetailsAttribute(string name, string reason, params string[] commentaries)
    {
        Name = name;
        _reason = reason;

        ArgumentNullException.ThrowIfNull(commentaries);
        Commentary1 = commentaries.Length >= 1 ? commentaries[0] : null;
        Commentary10 = commentaries.Length >= 2 ? commentaries[1] : null;
        Commentary100 = commentaries.Length >= 3 ? commentaries[2] : null;
        Commentary1000 = commentaries.Length >= 4 ? commentaries[3] : null;
        Commentary10000 = commentaries.Length >= 5 ? commentaries[4] : null;
    }

    public string Reason(int level)
    {
        return level switch
        {
            1 => _reason,
            10 or 100 or 1000 or 10000 => _reason.Contains("viewed", StringComparison.Ordinal) || _reason.Contains("searched", StringComparison.Ordinal)
                ? $"{_reason} {level:N0} times"
                : (_reason.Replace(" a ", $" {level:N0} ", StringComparison.Ordinal).Replace(" an ", $" {level:N0} ", StringComparison.Ordinal) + "s")
                .Replace("directorys", "directories", StringComparison.Ordinal)
                .Replace("feedbacks", "feedback", StringComparison.Ordinal)
                .Replace("filess", "files", StringComparison.Ordinal)
                .Replace("ReportMagics", "ReportMagic", StringComparison.Ordinal)
                .Replace("skillss", "skills", StringComparison.Ordinal)
                .Replace("Tenantss", "Tenants", StringComparison.Ordinal)
                .Replace("learning!s", "learning!", StringComparison.Ordinal),
            _ => string.Empty
        };
    }

    public string Commentary(int level)
    {
        return level switch
        {
            1 => Commentary1!,
            10 => Commentary10!,
            100 => Commentary100!,
            1000 => Commentary1000!,
            10000 => Commentary10000!,
            _ => string.Empty
        };
    }

    public AchievementMedalType MaxLevel()
    {
        if (string.IsNullOrEmpty(Commentary1))
        {
            return AchievementMedalType.None;
        }

        if (string.IsNullOrEmpty(Commentary10))
        {
            return AchievementMedalType.Level1;
        }

        if (string.IsNullOrEmpty(Commentary100))
        {
            return AchievementMedalType.Level2;
        }

        if (string.IsNullOrEmpty(Commentary1000))
        {
            return AchievementMedalType.Level3;
        }

        if (!string.IsNullOrEmpty(Commentary10000))
        {
            return AchievementMedalType.Level5;
        }

        return AchievementMedalType.Level4;
    }
}

public static class AchievementDetailsAttributeHelper
{
    public static AchievementDetailsAttribute Get(this Achievement achievement)
    {
        // Get the type of the enum
        Type enumType = typeof(Achievement);

        // Get the member from the enum type
        MemberInfo? memberInfo = Array.Find(enumType.GetMember(achievement.ToString()), m => m.DeclaringType == enumType);

        return memberInfo == null
            ? throw new ArgumentException($"No member found for {achievement} in {enumType}")
            : (AchievementDetailsAttribute)memberInfo.GetCustomAttributes(typeof(AchievementDetailsAttribute), false)[0];
    }
}
