using System.ComponentModel;
using System.Reflection;

namespace DrameVo.Data;

/// <summary>
/// Marks an enum member with the keywords the feedback-detection code uses to
/// auto-classify a piece of feedback into that component.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public class ComponentKeywordsAttribute : Attribute
{
    public ComponentKeywordsAttribute(params string[] keywords) => Keywords = keywords;
    public string[] Keywords { get; }
}

/// <summary>
/// Helper methods for working with Jira component detection and configuration.
/// </summary>
public static class JiraComponentHelper
{
    private static readonly Dictionary<JiraComponent, string[]> _keywordCache;
    private static readonly Dictionary<JiraComponent, string> _descriptionCache;

    /// <summary>
    /// Both caches are filled once here from the enum attributes and only read afterwards. A member
    /// without ComponentKeywords is never returned by DetectComponent.
    /// </summary>
    static JiraComponentHelper()
    {
        _keywordCache = new Dictionary<JiraComponent, string[]>();
        _descriptionCache = new Dictionary<JiraComponent, string>();
        foreach (var value in Enum.GetValues<JiraComponent>())
        {
            var fieldInfo = typeof(JiraComponent).GetField(value.ToString());
            if (fieldInfo == null) continue;

            // Cache keywords
            var keywordAttr = fieldInfo.GetCustomAttribute<ComponentKeywordsAttribute>();
            if (keywordAttr != null)
                _keywordCache[value] = keywordAttr.Keywords;

            // Cache description
            var descAttr = fieldInfo.GetCustomAttribute<DescriptionAttribute>();
            if (descAttr != null)
                _descriptionCache[value] = descAttr.Description;
        }
    }

    /// <summary>
    /// Converts enum to Jira component name using Description attribute.
    /// </summary>
    public static string GetJiraComponentName(JiraComponent component)
    {
        // Falls back to the enum identifier when a member has no Description.
        return _descriptionCache.TryGetValue(component, out var value)
            ? value
            : component.ToString();
    }

    /// <summary>
    /// Gets detection keywords from the component's attribute.
    /// </summary>
    public static string[] GetKeywords(JiraComponent component)
    {
        return _keywordCache.TryGetValue(component, out var value)
            ? value
            : Array.Empty<string>();
    }

    /// <summary>
    /// Auto-detects the appropriate component based on feedback content.
    /// </summary>
    public static JiraComponent? DetectComponent(string summary, string description, string page)
    {
        // Summary, description and page are joined with spaces. Three empty inputs leave only
        // whitespace, and that returns null.
        var searchText = $"{summary} {description} {page}".ToLowerInvariant();

        if (string.IsNullOrWhiteSpace(searchText))
            return null;

        var matches = new Dictionary<JiraComponent, int>();

        foreach (var (component, keywords) in _keywordCache)
        {
            // Each keyword counts at most once, however often it occurs in the text.
            var matchCount = keywords.Count(keyword =>
                searchText.Contains(keyword, StringComparison.OrdinalIgnoreCase));

            if (matchCount > 0)
                matches[component] = matchCount;
        }

        if (matches.Count == 0)
            return null;

        // OrderByDescending is stable, so a tie goes to the component the cache yields first. For
        // example, "login page mfa" scores Admin 2 and wins over single hits.
        return matches
            .OrderByDescending(m => m.Value)
            .First().Key;
    }

    /// <summary>
    /// Gets component name for Jira API based on detected component.
    /// </summary>
    public static string? DetectComponentName(string summary, string description, string page)
    {
        var component = DetectComponent(summary, description, page);
        return component.HasValue
            ? GetJiraComponentName(component.Value)
            : null;
    }

    /// <summary>
    /// Gets all available components with their Jira names.
    /// </summary>
    public static IEnumerable<(JiraComponent Component, string JiraName, string[] Keywords)> GetAllComponents()
    {
        foreach (var component in Enum.GetValues<JiraComponent>())
        {
            yield return (component, GetJiraComponentName(component), GetKeywords(component));
        }
    }

    /// <summary>
    /// Parses a Jira project name string into a JiraComponent.
    /// </summary>
    public static bool TryParseFromJiraName(string jiraName, out JiraComponent component)
    {
        foreach (var (comp, name, _) in GetAllComponents())
        {
            if (string.Equals(name, jiraName, StringComparison.OrdinalIgnoreCase))
            {
                component = comp;
                return true;
            }
        }

        // On failure the out value is Admin, so callers must check the return value. Names are
        // compared with the Description text, not the identifier, unless a member has no
        // Description.
        component = JiraComponent.Admin; // Default fallback
        return false;
    }
}
