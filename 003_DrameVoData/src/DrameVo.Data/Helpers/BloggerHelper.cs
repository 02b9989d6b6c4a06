/*
 * Rewrites help-page HTML so it works on a given local system. FixUrlsForLocalSystem swaps fixed
 * host names, the scheme, API subdomain prefixes and a button class by plain substring
 * replacement. FixLocalHelpPaths turns quoted help/ links into root-relative paths and maps legacy
 * ones to doc-tree paths. SanitizeInlineColors strips colour styling. The legacy map is built
 * once, by reflection over two groups of three-level enums whose members carry legacy-path
 * attributes, and is read through GetFromLegacyPath; apart from that read-only map the methods
 * keep no state, so they can be called in any order.
 */
using System.Collections.Frozen;
using System.Globalization;
using System.Text.RegularExpressions;
using DrameVo.Data.Attributes;
using DrameVo.Data.Enums.DocsApp;

namespace DrameVo.Data.Helpers;

public static partial class BloggerHelper
{
    /// <summary>
    /// Fixed substrings for the URL and path rewrites; each is matched as a plain ordinal substring
    /// anywhere in the content, not as a parsed URL or HTML attribute.
    /// </summary>
    private const string Api = "api.";
    private const string ApiV2 = "api.v2.";
    private const string ApiV3 = "api.v3.";
    private const string BloggerCom = "www.blogger.com";
    private const string BootstrapButtonClass = "btn btn-primary";
    private const string HelpMacros = "help/macros";
    private const string HttpProtocol = "http://";
    private const string HttpsProtocol = "https://";
    private const string ReportMagicMacros = "ReportMagic/Macros";
    private const string ReportMagicNet = "vendor-site.example";
    private const string RmButtonClass = "rm-btn";
    private const string TargetBlank = " target=\"_blank\"";

    /// <summary>
    /// Maps legacy help page paths (lowercase) to their new doctree paths.
    /// Built once from enum attributes: DocsLegacyPathAttribute + DocsTreeLevelNAttribute.
    /// </summary>
    private static readonly FrozenDictionary<string, string> _legacyUrlMap = CreateLegacyUrlMap().ToFrozenDictionary();
    /// <summary>
    /// Group 1 captures the opening quote and group 2 the value; the backreference ends the value
    /// only at the same kind of quote, so style="font-family:'Arial'" keeps its inner single
    /// quotes, and Singleline lets a value span lines.
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex("style\\s*=\\s*([\"'])(.*?)\\1", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline, "en-GB")]
    private static partial Regex StyleAttributeRegex();

    public static string FixUrlsForLocalSystem(string actualSystemUrl, string content)
    {
        // A null or blank system URL and a null content both throw before any rewriting.
        ArgumentException.ThrowIfNullOrWhiteSpace(actualSystemUrl);
        ArgumentNullException.ThrowIfNull(content);

        var protocol = actualSystemUrl.AsSpan().StartsWith(HttpProtocol, StringComparison.Ordinal) ? "http" : "https";
        var cleanedUrl = actualSystemUrl.Replace(HttpProtocol, string.Empty, StringComparison.Ordinal)
            .Replace(HttpsProtocol, string.Empty, StringComparison.Ordinal).TrimEnd('/');

        return content
            .Replace(ReportMagicNet, cleanedUrl, StringComparison.Ordinal)
            .Replace(BloggerCom, cleanedUrl, StringComparison.Ordinal)
            .Replace(HttpProtocol + cleanedUrl, protocol + "://" + cleanedUrl, StringComparison.Ordinal)
            .Replace(HttpsProtocol + cleanedUrl, protocol + "://" + cleanedUrl, StringComparison.Ordinal)
            .Replace(ApiV2, Api, StringComparison.Ordinal)
            .Replace(ApiV3, Api, StringComparison.Ordinal)
            .Replace(RmButtonClass, BootstrapButtonClass, StringComparison.Ordinal);
    }

    public static string FixLocalHelpPaths(string content)
    {
        // Null or empty input returns an empty string rather than throwing.
        if (string.IsNullOrEmpty(content))
        {
            return string.Empty;
        }

        // A match is an optional href=' or href=" opening, an optional slash, the help/ path
        // captured lazily up to the first quote of either kind, that quote, and an optional
        // target="_blank"; a closing quote is required, so an unquoted help/ path at the end of
        // the text is left alone.
        return LegacyHelpUrlRegex().Replace(content, match =>
        {
            var extractedPath = match.Groups[1].Value; // e.g., "help/pathname"
            var matchText = match.Value;

            // The lookup lowercases the captured path, so Help/Foo and help/foo find the same
            // entry; when nothing is found the path is kept and only the slash and target handling
            // below apply.
            var newPath = GetFromLegacyPath(extractedPath);
            if (newPath != null)
            {
                // replace the extracted path with the resolved path while preserving quotes
                matchText = matchText.Replace(extractedPath, newPath, StringComparison.OrdinalIgnoreCase);
            }

            // Ensure absolute URLs
            if (matchText.StartsWith("href=", StringComparison.OrdinalIgnoreCase))
            {
                // Takes the first double quote in the match as the opening one, falling back to a
                // single quote only when the match has no double quote.
                var valueStart = matchText.IndexOf('"');
                if (valueStart == -1) valueStart = matchText.IndexOf('\'');
                var pathStart = valueStart + 1;

                var valueEnd = matchText.IndexOfAny(['"', '\''], pathStart);

                // Leading slashes are trimmed and exactly one put back, so help/x, /help/x and
                // //help/x all become /help/x; the text from valueEnd on, the closing quote and
                // any target part, is kept for the removal below.
                var pathSpan = matchText.AsSpan(pathStart, valueEnd - pathStart).TrimStart('/');
                var replacementPath = $"/{pathSpan}";

                matchText = string.Concat(
                    matchText.AsSpan(0, pathStart),
                    replacementPath.AsSpan(),
                    matchText.AsSpan(valueEnd)
                );
            }
            else
            {
                // Strip any trailing quotes if multi-match picked them up
                var pathString = matchText;
                // Here the match has no href= prefix and ends in its closing quote; that quote is
                // dropped so TrimStart and the added slash act on the path, then a quote of the
                // same kind is appended, so help/x" becomes /help/x" while the opening quote
                // outside the match is untouched.
                if (pathString.EndsWith('"') || pathString.EndsWith('\''))
                {
                    pathString = pathString[..^1];
                }

                pathString = "/" + pathString.TrimStart('/');

                var quoteChar = matchText.EndsWith('"') ? '"' : '\'';
                matchText = pathString + quoteChar;
            }

            // Works on the rebuilt text, so the target="_blank" picked up by the regex is dropped
            // whether or not the path was mapped; help/macros in any casing is replaced by the
            // macros path.
            return matchText
                .Replace(TargetBlank, string.Empty, StringComparison.OrdinalIgnoreCase)
                .Replace(HelpMacros, ReportMagicMacros, StringComparison.OrdinalIgnoreCase);

        });
    }

    /// <summary>
    /// Keys were stored lowercased and the input is lowercased too, so matching ignores case; an
    /// unknown path gives null and a null argument throws from ToLowerInvariant.
    /// </summary>
    public static string? GetFromLegacyPath(string legacyPath)
    {
        return _legacyUrlMap.TryGetValue(legacyPath.ToLowerInvariant(), out var newPath)
            ? newPath
            : null;
    }

    /// <summary>
    /// Members of the level-1, level-2 and level-3 enums that carry DocsLegacyPathAttribute map to
    /// the main menu name followed by member names from the top level down. A level-2 member finds
    /// its parent through the Level1 value on its tree-level attribute; a level-3 member goes
    /// through Level2 and then that level-2 member's own Level1. Members whose parent value is
    /// missing or matches no enum value are skipped without error.
    /// </summary>
    public static Dictionary<string, string> CreateLegacyUrlMap()
    {
        // Build a map of enum int value => enum name for an enum type
        static Dictionary<int, string> BuildValueNameMap(Type enumType) =>
            Enum.GetValues(enumType)
                .Cast<Enum>()
                .ToDictionary(e => Convert.ToInt32(e, CultureInfo.InvariantCulture), e => e.ToString());

        // Helper: get Level1/Level2 from a DocsTreeLevelNAttribute<T> instance
        static int? GetGenericAttributeLevel(object attr, string propertyName)
        {
            var attrType = attr.GetType();
            // Only closed DocsTreeLevel1Attribute<> or DocsTreeLevel2Attribute<> instances count;
            // any other attribute gives null, and the as int? cast also gives null when the
            // property is absent or not an int.
            if (!attrType.IsGenericType) return null;
            var genericDef = attrType.GetGenericTypeDefinition();
            if (genericDef != typeof(DocsTreeLevel1Attribute<>) &&
                genericDef != typeof(DocsTreeLevel2Attribute<>)) return null;
            return attrType.GetProperty(propertyName)?.GetValue(attr) as int?;
        }

        // Helper: look up the Level1 value from any DocsTreeLevelNAttribute on an enum member
        static int? GetLevel1FromField(System.Reflection.FieldInfo field)
        {
            // Returns the first Level1 found across the member's attributes; the Level2 helper
            // below works the same way.
            foreach (var attr in field.GetCustomAttributes(inherit: false))
            {
                var v = GetGenericAttributeLevel(attr, "Level1");
                if (v.HasValue) return v;
            }

            return null;
        }

        // Helper: look up the Level2 value from any DocsTreeLevelNAttribute on an enum member
        static int? GetLevel2FromField(System.Reflection.FieldInfo field)
        {
            foreach (var attr in field.GetCustomAttributes(inherit: false))
            {
                var v = GetGenericAttributeLevel(attr, "Level2");
                if (v.HasValue) return v;
            }

            return null;
        }

        // With TryAdd the first entry for a legacy path wins, AdminApp before ReportMagic and
        // level 1 before 2 before 3 within a group; later duplicates are ignored without error.
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // Processes a group of three related level enums (Level1, Level2, Level3)
        // and adds entries for any members that carry DocsLegacyPathAttribute to result.
        void ProcessGroup(string mainMenuName,
            Type level1Type, Type level2Type, Type level3Type)
        {
            // Value-to-name maps that turn an attribute's parent number into the parent member's
            // name; ToDictionary throws if an enum gives two names the same value.
            var level1Names = BuildValueNameMap(level1Type);
            var level2Names = BuildValueNameMap(level2Type);

            // --- Level 1 ---
            foreach (var field in level1Type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                var legacyAttrs = field.GetCustomAttributes(typeof(DocsLegacyPathAttribute), inherit: false)
                    .Cast<DocsLegacyPathAttribute>();
                // A member can carry several legacy paths, and each maps to the same target.
                foreach (var legacyAttr in legacyAttrs)
                    result.TryAdd(legacyAttr.LegacyPath.ToLowerInvariant(),
                        $"{mainMenuName}/{field.Name}");
            }

            // --- Level 2 ---
            foreach (var field in level2Type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                var legacyAttrs = field.GetCustomAttributes(typeof(DocsLegacyPathAttribute), inherit: false)
                    .Cast<DocsLegacyPathAttribute>().ToArray();
                if (legacyAttrs.Length == 0) continue;

                var level1Value = GetLevel1FromField(field);
                // For example, a level-2 member Reports with Level1 = 2, where 2 is the level-1
                // member Guides, maps to AdminApp/Guides/Reports.
                if (!level1Value.HasValue || !level1Names.TryGetValue(level1Value.Value, out var groupName))
                    continue;

                foreach (var legacyAttr in legacyAttrs)
                    result.TryAdd(legacyAttr.LegacyPath.ToLowerInvariant(),
                        $"{mainMenuName}/{groupName}/{field.Name}");
            }

            // --- Level 3 ---
            foreach (var field in level3Type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                var legacyAttrs = field.GetCustomAttributes(typeof(DocsLegacyPathAttribute), inherit: false)
                    .Cast<DocsLegacyPathAttribute>().ToArray();
                if (legacyAttrs.Length == 0)
                    continue;

                var level2Value = GetLevel2FromField(field);
                if (!level2Value.HasValue || !level2Names.TryGetValue(level2Value.Value, out var level2CategoryName))
                    continue;

                // The level-2 parent is fetched by name to read its own Level1, so a level-3
                // member X whose Level2 names Reports, itself under Guides, maps to
                // AdminApp/Guides/Reports/X.
                var level2Field = level2Type.GetField(level2CategoryName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                if (level2Field == null || GetLevel1FromField(level2Field) is not { } level1Value ||
                    !level1Names.TryGetValue(level1Value, out var level1CategoryName))
                    continue;

                foreach (var legacyAttr in legacyAttrs)
                    result.TryAdd(legacyAttr.LegacyPath.ToLowerInvariant(),
                        $"{mainMenuName}/{level1CategoryName}/{level2CategoryName}/{field.Name}");
            }
        }

        ProcessGroup("AdminApp", typeof(DocsTreeLevel1Admin), typeof(DocsTreeLevel2Admin), typeof(DocsTreeLevel3Admin));
        ProcessGroup("ReportMagic", typeof(DocsTreeLevel1ReportMagic), typeof(DocsTreeLevel2ReportMagic), typeof(DocsTreeLevel3ReportMagic));

        return result;
    }

    /// <summary>
    /// Removes colour-related inline styles and HTML attributes from HTML.
    /// Removes `color:` and `background-color:` within
    /// <c>style=""</c> attributes (preserving all other style properties),
    /// and removes the <c>color="..."</c> HTML attribute entirely.
    /// </summary>
    public static string SanitizeInlineColors(string content)
    {
        if (string.IsNullOrEmpty(content))
            return string.Empty;

        // For example, style="color: red; margin:0;" becomes style="margin:0", rejoined with "; "
        // and no trailing semicolon, while style="color:red" leaves nothing and is replaced by an
        // empty string, keeping the whitespace before it.
        var result = StyleAttributeRegex().Replace(content, match =>
        {
            var quoteChar = match.Groups[1].Value;
            var rawValue = match.Groups[2].Value;
            var cleanDeclarations = rawValue.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Where(d =>
                {
                    var colonIndex = d.IndexOf(':');
                    // Declarations without a colon are kept; only the exact names color and
                    // background-color, in any case, are dropped, so border-color and background
                    // stay.
                    if (colonIndex < 0) return true;
                    var prop = d[..colonIndex].Trim();
                    return !prop.Equals("color", StringComparison.OrdinalIgnoreCase) &&
                           !prop.Equals("background-color", StringComparison.OrdinalIgnoreCase);
                }).ToList();

            return cleanDeclarations.Count == 0 ? string.Empty : $"style={quoteChar}{string.Join("; ", cleanDeclarations)}{quoteChar}";
        });

        // Runs after the style pass and handles only color= attributes.
        result = StripFontColorAttributes(result);

        return result;
    }

    /// <summary>
    /// Copies the text char by char, skipping any whitespace run followed by color= and a quoted
    /// value through its closing quote, so &lt;font color="red" size="2"&gt; becomes &lt;font
    /// size="2"&gt;. It scans raw text rather than parsed tags and needs whitespace before the
    /// name, so bgcolor= and an unquoted color=red are kept.
    /// </summary>
    private static string StripFontColorAttributes(string html)
    {
        var sb = new System.Text.StringBuilder(html.Length);
        var i = 0;
        while (i < html.Length)
        {
            // Check if we are at the start of an attribute name (preceded by whitespace)
            if (i > 0 && char.IsWhiteSpace(html[i]))
            {
                var j = i;
                while (j < html.Length && char.IsWhiteSpace(html[j])) j++;

                // j + 6 < Length guarantees the char after '=' exists before it is read as the
                // quote.
                if (j + 6 < html.Length &&
                    html.AsSpan(j, 5).Equals("color".AsSpan(), StringComparison.OrdinalIgnoreCase) &&
                    html[j + 5] == '=')
                {
                    var pos = j + 6;
                    if (pos < html.Length && (html[pos] == '"' || html[pos] == '\''))
                    {
                        var quote = html[pos];
                        var valEnd = html.IndexOf(quote, pos + 1);
                        // Without a closing quote nothing is skipped and the text is copied
                        // unchanged.
                        if (valEnd > 0)
                        {
                            // Skip whitespace + attribute name + '=' + value
                            i = valEnd + 1;
                            continue;
                        }
                    }
                }
            }

            // Reached for every char that does not start a removed attribute, including whitespace
            // not followed by color=.
            sb.Append(html[i]);
            i++;
        }
        return sb.ToString();
    }
    // Matches href="/help/...", href='help/...', href=help/..., /help/... or help/... followed by optional target="_blank"
    [GeneratedRegex("(?:href=['\"])?/?([hH]elp/.*?)['\\\"](?:\\s+target=['\"]_blank['\"])?",
        RegexOptions.IgnoreCase, "en-GB")]
    private static partial Regex LegacyHelpUrlRegex();
}
