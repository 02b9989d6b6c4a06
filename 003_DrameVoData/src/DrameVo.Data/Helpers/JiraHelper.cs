/*
 * Converts Jira wiki markup into HTML and, for inline formatting alone, into Open XML runs for
 * Word documents. JiraMarkupToHtml lifts code, noformat, monospace and quote regions out into
 * numbered placeholder tokens, passes the remaining text to a line-based block parser, then swaps
 * the tokens back for their rendered HTML. Text inside each block is HTML-encoded first, then
 * links and images are rewritten, then each formatting delimiter is turned into tags by a
 * per-format scanning pass. JiraTextToHtml runs only the formatting passes, and JiraTextToXmlRuns
 * feeds that result through HtmlAgilityPack to build runs. The two dictionaries and FormatType are
 * shared by every formatting pass.
 */
using System.Collections.ObjectModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlAgilityPack;

namespace DrameVo.Data.Helpers;

public static partial class JiraHelper
{
    /// <summary>
    /// Maps each inline format to its single-character delimiter. The set of these values also
    /// counts as a boundary when a delimiter opens or closes, so formats can sit directly against
    /// each other.
    /// </summary>
    private static readonly Dictionary<FormatType, char> _formatCharacters = new()
    {
        { FormatType.Citation, '?' },
        { FormatType.Deleted, '-' },
        { FormatType.Emphasis, '_' },
        { FormatType.Inserted, '+' },
        { FormatType.Strong, '*' },
        { FormatType.Subscript, '~' },
        { FormatType.Superscript, '^' }
    };

    /// <summary>
    /// Opening and closing tags per format. Citation renders as &lt;strong&gt;, the same as Strong.
    /// CreateXml looks for any opening tag listed here to decide whether the text needs parsing at
    /// all.
    /// </summary>
    private static readonly Dictionary<FormatType, (string, string)> _htmlTagNames = new()
    {
        { FormatType.Citation, ("<strong>", "</strong>") },
        { FormatType.Deleted, ("<del>", "</del>") },
        { FormatType.Emphasis, ("<em>", "</em>") },
        { FormatType.Inserted, ("<ins>", "</ins>") },
        { FormatType.Strong, ("<strong>", "</strong>") },
        { FormatType.Subscript, ("<sub>", "</sub>") },
        { FormatType.Superscript, ("<sup>", "</sup>") }
    };

    private const string PlaceholderStart = "@@JiraHelperToken";
    private const string PlaceholderEnd = "End@@";

    /// <summary>
    /// Applies every formatting pass in enum order, without HTML-encoding the input. Later passes
    /// see the tags made by earlier ones: "*_x_*" becomes "&lt;strong&gt;_x_&lt;/strong&gt;" after
    /// Strong, then "&lt;strong&gt;&lt;em&gt;x&lt;/em&gt;&lt;/strong&gt;" after Emphasis, because
    /// "_" may open after "&gt;" and close before "&lt;".
    /// </summary>
    public static string JiraTextToHtml(string input)
    {
        if (input == null)
        {
            return string.Empty;
        }

        var text = input;

        foreach (var formatType in Enum.GetValues<FormatType>())
        {
            text = CreateHtml(formatType, text);
        }

        return text;
    }

    /// <summary>
    /// Single scan for one format. In Normal mode characters are copied to html. A qualifying
    /// delimiter switches to PossibleMatch, where characters collect in tag behind the opening tag
    /// until a qualifying closing delimiter flushes the buffer with the closing tag. A delimiter
    /// that doesn't qualify stays as literal text: "a *b* c" gives "a
    /// &lt;strong&gt;b&lt;/strong&gt; c", while "a*b*" is unchanged because its first "*" follows a
    /// letter.
    /// </summary>
    private static string CreateHtml(FormatType formatType, string input)
    {
        var parseMode = ParseMode.Normal;
        var html = new StringBuilder();
        var tag = new StringBuilder();

        for (var i = 0; i < input.Length; i++)
        {
            var character = input[i];
            // At either end of the string the neighbour is a null char?, whose ToString() is an
            // empty string. IsNullOrWhiteSpace accepts that, so the string's start and end count
            // as boundaries.
            var previousCharacter = i != 0 ? input[i - 1] : (char?)null;
            var nextCharacter = i != input.Length - 1 ? input[i + 1] : (char?)null;

            if (parseMode == ParseMode.Normal)
            {
                if (character == _formatCharacters[formatType])
                {
                    // A tag may only open at the start, after whitespace, after ">" (an HTML closing tag) or after
                    // another formatting character.
                    if (string.IsNullOrWhiteSpace(previousCharacter.ToString()) || previousCharacter == '>' ||
                        _formatCharacters.Values.Any(ch => ch == previousCharacter))
                    {
                        parseMode = ParseMode.PossibleMatch;
                        tag.Append(_htmlTagNames[formatType].Item1);
                        continue;
                    }
                }

                html.Append(character);
            }
            else
            {
                if (character == _formatCharacters[formatType])
                {
                    // A delimiter closes only when followed by the end, whitespace, "<" (a
                    // following tag) or another delimiter. Otherwise it is buffered, so "*a*b c*"
                    // gives "<strong>a*b c</strong>".
                    if (string.IsNullOrWhiteSpace(nextCharacter.ToString()) || nextCharacter == '<' ||
                        _formatCharacters.Values.Any(ch => ch == nextCharacter))
                    {
                        tag.Append(_htmlTagNames[formatType].Item2);
                        parseMode = ParseMode.Normal;
                        html.Append(tag);
                        // The buffer is reused for the next match, and a non-empty buffer after
                        // the loop signals an unclosed delimiter, so it has to be emptied here.
                        tag.Clear();
                        continue;
                    }
                }

                tag.Append(character);
            }
        }

        // An opening delimiter that never closed: the buffered text is emitted with the opening
        // tag turned back into the delimiter, so "*abc" comes out as "*abc".
        if (tag.Length > 0)
        {
            html.Append(
                tag.Replace(_htmlTagNames[formatType].Item1, _formatCharacters[formatType].ToString()));
        }

        return html.ToString();
    }

    public static string JiraMarkupToHtml(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return string.Empty;
        }

        // Unifying line endings lets ProcessBlocks split on "\n" alone, whether the source used
        // "\r\n", "\n" or "\r".
        var normalised = input.Replace("\r\n", "\n").Replace('\r', '\n');
        var placeholders = new List<(string Token, string Html, bool IsBlock)>();

        // Pull code/noformat/quote blocks out first so their contents are never
        // touched by the other substitutions.
        normalised = CodeBlockRegex().Replace(normalised, m =>
            AddPlaceholder(placeholders, RenderCodeBlock(m.Groups[1].Value, m.Groups[2].Value), true));

        // Code runs before noformat, so a "{noformat}" inside a code block is already hidden in a
        // token. Monospace and quote come later, so a quote's HTML can itself contain tokens
        // issued earlier.
        normalised = NoFormatRegex().Replace(normalised,
            m => AddPlaceholder(placeholders, "<pre>" + HtmlEncode(TrimBlock(m.Groups[1].Value)) + "</pre>", true));

        normalised = MonospaceRegex().Replace(normalised,
            m => AddPlaceholder(placeholders, "<code>" + HtmlEncode(m.Groups[1].Value) + "</code>", false));

        // Quote content goes through the inline conversion line by line, joined with "<br />", not
        // through the block parser. Headings, tables and lists inside a quote are therefore not
        // parsed as blocks.
        normalised = QuoteBlockRegex().Replace(normalised, m =>
            AddPlaceholder(placeholders, "<blockquote>" + InlineMultilineToHtml(TrimBlock(m.Groups[1].Value)) + "</blockquote>", true));

        // Block placeholders stand alone on their own line so the block parser
        // below sees them as discrete blocks rather than text to merge into a
        // paragraph.
        foreach (var placeholder in placeholders.Where(p => p.IsBlock))
        {
            // For example, "see {code}x{code} here" becomes "see \n@@JiraHelperToken0End@@\n
            // here". ProcessBlocks then sees a paragraph, the bare block token and a second
            // paragraph.
            normalised = normalised.Replace(placeholder.Token, "\n" + placeholder.Token + "\n");
        }

        var html = ProcessBlocks(normalised, placeholders);

        // Swap every placeholder back for its HTML now that all block-level
        // processing has finished.
        for (var i = placeholders.Count - 1; i >= 0; i--)
        {
            // Descending order matters. A quote's HTML may contain lower-numbered tokens from
            // code, noformat or monospace. Restoring higher numbers first puts those inner tokens
            // into the text, where later iterations replace them.
            html = html.Replace(placeholders[i].Token, placeholders[i].Html);
        }

        return html;
    }

    /// <summary>
    /// The number is the list count before adding, so tokens are unique and numbered in the order
    /// they were issued.
    /// </summary>
    private static string AddPlaceholder(List<(string Token, string Html, bool IsBlock)> placeholders, string html, bool isBlock)
    {
        var token = $"{PlaceholderStart}{placeholders.Count}{PlaceholderEnd}";
        placeholders.Add((token, html, isBlock));
        return token;
    }

    /// <summary>
    /// Minimal line-based block parser covering the constructs Jira markup uses that matter here: headings, rules,
    /// lists and tables, with everything else collected into paragraphs.
    /// </summary>
    private static string ProcessBlocks(string text, List<(string Token, string Html, bool IsBlock)> placeholders)
    {
        // Only block tokens standing alone on a trimmed line are emitted raw. Monospace tokens
        // stay inside paragraph, heading, list or table text.
        var blockTokens = new HashSet<string>(placeholders.Where(p => p.IsBlock).Select(p => p.Token));
        var lines = text.Split('\n');
        var sb = new StringBuilder();
        var i = 0;

        // Checks run in a fixed order: block token, heading, rule, quote line, table, list, then
        // paragraph. "----" cannot be taken as a list item because a single "-" marker must be
        // followed by whitespace.
        while (i < lines.Length)
        {
            var line = lines[i];

            if (string.IsNullOrWhiteSpace(line))
            {
                i++;
                continue;
            }

            var trimmed = line.Trim();

            if (blockTokens.Contains(trimmed))
            {
                sb.Append(trimmed);
                i++;
                continue;
            }

            Match match;

            // "h3. Title" gives "<h3>Title</h3>". The pattern is matched against the untrimmed
            // line, so an indented "h3." is treated as paragraph text.
            if ((match = HeadingRegex().Match(line)).Success)
            {
                var level = match.Groups[1].Value;
                sb.Append("<h").Append(level).Append('>').Append(InlineToHtml(match.Groups[2].Value)).Append("</h")
                    .Append(level).Append('>');
                i++;
                continue;
            }

            if (HorizontalRuleRegex().IsMatch(line))
            {
                sb.Append("<hr />");
                i++;
                continue;
            }

            if ((match = BlockquoteLineRegex().Match(line)).Success)
            {
                sb.Append("<blockquote>").Append(InlineToHtml(match.Groups[1].Value)).Append("</blockquote>");
                i++;
                continue;
            }

            if (trimmed.StartsWith('|'))
            {
                var rows = new List<string>();

                // Rows continue until a line that doesn't start with "|" after trimming; a blank
                // line ends the table.
                while (i < lines.Length && lines[i].Trim().StartsWith('|'))
                {
                    rows.Add(lines[i].Trim());
                    i++;
                }

                sb.Append(RenderTable(rows));
                continue;
            }

            if (ListItemRegex().IsMatch(line))
            {
                // Each entry is the list marker run (e.g. "**") and its content, so nested lists can be opened and
                // closed based on how the marker length changes from one item to the next.
                var items = new List<(char[] Markers, string Content)>();

                // Items accumulate until a line fails the list pattern, so a blank or plain line
                // ends the list. Leading whitespace before the marker is allowed.
                while (i < lines.Length)
                {
                    var itemMatch = ListItemRegex().Match(lines[i]);

                    if (!itemMatch.Success)
                    {
                        break;
                    }

                    var markers = itemMatch.Groups[1].Value.ToCharArray();
                    items.Add((markers, InlineToHtml(itemMatch.Groups[2].Value)));
                    i++;
                }

                sb.Append(RenderList(items));
                continue;
            }

            // Lines are gathered until a blank line or a line another branch would claim. The stop
            // checks mirror the ones above, so the first line is always taken and i always
            // advances. "a\nb" becomes "<p>a<br />b</p>".
            var paragraphLines = new List<string>();

            while (i < lines.Length)
            {
                var current = lines[i];

                if (string.IsNullOrWhiteSpace(current))
                {
                    break;
                }

                var currentTrimmed = current.Trim();

                if (blockTokens.Contains(currentTrimmed) || HeadingRegex().IsMatch(current) ||
                    HorizontalRuleRegex().IsMatch(current) || BlockquoteLineRegex().IsMatch(current) ||
                    ListItemRegex().IsMatch(current) || currentTrimmed.StartsWith('|'))
                {
                    break;
                }

                paragraphLines.Add(current);
                i++;
            }

            if (paragraphLines.Count > 0)
            {
                sb.Append("<p>").Append(string.Join("<br />", paragraphLines.Select(InlineToHtml))).Append("</p>");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Encoding comes first, so any "&lt;", "&gt;" or "&amp;" in the source becomes an entity and
    /// only tags produced by the steps below are real markup. Formatting runs after links, so "*"
    /// around a link wraps the generated &lt;a&gt; tags through the "&gt;" and "&lt;" boundary
    /// rule. Citation is skipped.
    /// </summary>
    private static string InlineToHtml(string text)
    {
        var result = ApplyLinks(HtmlEncode(text));
        result = ApplyImages(result);

        foreach (var formatType in Enum.GetValues<FormatType>())
        {
            // Citation is skipped so plain text that happens to start/end with "?" isn't turned into <strong>.
            if (formatType == FormatType.Citation)
            {
                continue;
            }

            result = CreateHtml(formatType, result);
        }

        return result;
    }

    private static string InlineMultilineToHtml(string text)
    {
        return string.Join("<br />", text.Split('\n').Select(InlineToHtml));
    }

    /// <summary>
    /// Works on already-encoded text, so labels are inserted without further encoding. The bracket
    /// forms run before the bare-URL pass. BareUrlRegex's lookbehind skips URLs right after '"' or
    /// '&gt;', which leaves alone the href values and URL labels that the first two steps produced.
    /// </summary>
    private static string ApplyLinks(string text)
    {
        text = LinkWithTextRegex().Replace(text, m =>
        {
            var label = m.Groups[1].Value;
            var target = m.Groups[2].Value.Split('|')[0].Trim();
            return IsSafeUrl(target) ? RenderLink(target, label) : label;
        });

        text = LinkBareRegex().Replace(text, m =>
        {
            var target = m.Groups[1].Value.Trim();
            // "[~user]" becomes "@user". A bare target that is neither a mention nor an accepted
            // URL is left exactly as matched, brackets included.
            return target.StartsWith('~') ? "@" + target[1..] : IsSafeUrl(target) ? RenderLink(target, target) : m.Value;
        });

        text = BareUrlRegex().Replace(text, m =>
        {
            var url = m.Value;
            var trailing = string.Empty;

            // Keep sentence punctuation outside the link so "see https://site." still links just the URL.
            while (url.Length > 0 && ".,;:!?".Contains(url[^1]))
            {
                trailing = url[^1] + trailing;
                url = url[..^1];
            }

            return RenderLink(url, url) + trailing;
        });

        return text;
    }

    private static string RenderLink(string url, string label)
    {
        // The URL arrives encoded, so it is decoded before being encoded for the attribute.
        // "a?x=1&amp;y=2" therefore ends up as "&amp;" once, not "&amp;amp;".
        return $"<a href=\"{HtmlEncode(WebUtility.HtmlDecode(url))}\" target=\"_blank\" rel=\"noopener noreferrer\">{label}</a>";
    }

    /// <summary>
    /// Accepts http, https and mailto case-insensitively, or a path starting with "/". Any other
    /// scheme or relative form returns false.
    /// </summary>
    private static bool IsSafeUrl(string url)
    {
        return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
               url.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ||
               url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase) || url.StartsWith('/');
    }

    /// <summary>
    /// "!diagram.png|width=100!" becomes "&lt;em&gt;diagram.png&lt;/em&gt;". The name must end in a
    /// dot followed by 2 to 5 letters or digits, and anything after "|" is dropped.
    /// </summary>
    private static string ApplyImages(string text)
    {
        // Images are rarely useful outside Jira itself (most aren't hosted publicly); the file name is emphasised
        // rather than attempting to guess at a source URL.
        return ImageRegex().Replace(text, m => "<em>" + m.Groups[1].Value + "</em>");
    }

    /// <summary>
    /// Content loses its surrounding newlines and is encoded. A class attribute is added only when
    /// a usable language is found.
    /// </summary>
    private static string RenderCodeBlock(string parameters, string content)
    {
        var language = ExtractLanguage(parameters);
        var encoded = HtmlEncode(TrimBlock(content));

        return language is null
            ? "<pre><code>" + encoded + "</code></pre>"
            : "<pre><code class=\"language-" + language + "\">" + encoded + "</code></pre>";
    }

    /// <summary>
    /// Walks the "|"-separated parameters. The first segment without "=" is taken as the language
    /// outright; otherwise a "language" or "lang" key supplies it, and other keys are ignored.
    /// "title=A|lang=sql" gives "sql", "xml|title=A" gives "xml", and "title=A" gives null.
    /// </summary>
    private static string? ExtractLanguage(string parameters)
    {
        if (string.IsNullOrWhiteSpace(parameters))
        {
            return null;
        }

        foreach (var segment in parameters.Split('|'))
        {
            var trimmed = segment.Trim();

            if (trimmed.Length == 0)
            {
                continue;
            }

            var separator = trimmed.IndexOf('=');

            if (separator < 0)
            {
                return SanitiseLanguage(trimmed);
            }

            var key = trimmed[..separator].Trim();

            if (key.Equals("language", StringComparison.OrdinalIgnoreCase) ||
                key.Equals("lang", StringComparison.OrdinalIgnoreCase))
            {
                return SanitiseLanguage(trimmed[(separator + 1)..].Trim());
            }
        }

        return null;
    }

    /// <summary>
    /// Keeps letters, digits, "#", "+" and "-", so "c#" and "c++" survive and "java script" becomes
    /// "javascript". If nothing is left the result is null and the block gets no class.
    /// </summary>
    private static string? SanitiseLanguage(string language)
    {
        var cleaned = new string(language.Where(c => char.IsLetterOrDigit(c) || c is '#' or '+' or '-').ToArray());
        return cleaned.Length == 0 ? null : cleaned;
    }

    /// <summary>
    /// Rows starting "||" are header rows split on "||"; other rows are split on "|". Outer pipes
    /// are stripped first, so "||A||B||" gives cells "A" and "B", and "|a||c|" gives "a", "" and
    /// "c". Each cell goes through the inline conversion.
    /// </summary>
    private static string RenderTable(List<string> rows)
    {
        var sb = new StringBuilder("<table class=\"table table-sm\">");

        foreach (var row in rows)
        {
            var isHeader = row.StartsWith("||", StringComparison.Ordinal);
            var inner = row.Trim().Trim('|');
            var cells = isHeader ? HeaderRegex().Split(inner) : inner.Split('|');
            var cellTag = isHeader ? "th" : "td";

            sb.Append("<tr>");

            foreach (var cell in cells)
            {
                sb.Append('<').Append(cellTag).Append('>').Append(InlineToHtml(cell.Trim())).Append("</").Append(cellTag).Append('>');
            }

            sb.Append("</tr>");
        }

        sb.Append("</table>");
        return sb.ToString();
    }

    /// <summary>
    /// Uses open as a stack of marker characters, one per nesting level. A deeper item opens lists
    /// and leaves the previous &lt;li&gt; open so the new list nests inside it. A shallower or
    /// equal item closes the previous item and pops levels. "* a", "** b", "* c" gives
    /// "&lt;ul&gt;&lt;li&gt;a&lt;ul&gt;&lt;li&gt;b&lt;/li&gt;&lt;/ul&gt;&lt;/li&gt;&lt;li&gt;c&lt;/li&gt;&lt;/ul&gt;".
    /// </summary>
    private static string RenderList(List<(char[] Markers, string Content)> items)
    {
        if (items.Count == 0)
        {
            return string.Empty;
        }

        var sb = new StringBuilder();
        var open = new List<char>();

        foreach (var (markers, content) in items)
        {
            var depth = markers.Length;

            if (depth > open.Count)
            {
                // Open every list level the item's marker run implies, with an enclosing item for each level
                // above the item's own.
                while (open.Count < depth)
                {
                    sb.Append(ListOpenTag(markers[open.Count]));
                    open.Add(markers[open.Count]);

                    // Levels above the item's own get an empty enclosing <li>, so "** b" as the
                    // first item yields "<ul><li><ul><li>b".
                    if (open.Count < depth)
                    {
                        sb.Append("<li>");
                    }
                }
            }
            else
            {
                sb.Append("</li>");

                while (open.Count > depth)
                {
                    AppendListClose(sb, open);
                    sb.Append("</li>");
                }

                // Only the marker at the item's deepest level is compared. "* a" followed by "# b"
                // closes "</ul>" and opens "<ol>" at depth 1.
                if (open.Count == depth && open[depth - 1] != markers[depth - 1])
                {
                    AppendListClose(sb, open);
                    sb.Append(ListOpenTag(markers[depth - 1]));
                    open.Add(markers[depth - 1]);
                }
            }

            sb.Append("<li>").Append(content);
        }

        // Closes the last item, then each level. A "</li>" goes between levels to close the parent
        // item that holds the nested list, but none after the outermost list.
        sb.Append("</li>");

        while (open.Count > 0)
        {
            AppendListClose(sb, open);

            if (open.Count > 0)
            {
                sb.Append("</li>");
            }
        }

        return sb.ToString();
    }

    private static void AppendListClose(StringBuilder sb, List<char> open)
    {
        sb.Append(ListCloseTag(open[^1]));
        open.RemoveAt(open.Count - 1);
    }

    /// <summary>
    /// "#" gives an ordered list, a lone "-" a square-bullet list, and "*" a plain bulleted list.
    /// </summary>
    private static string ListOpenTag(char type) => type == '#' ? "<ol>" : type == '-' ? "<ul type=\"square\">" : "<ul>";

    private static string ListCloseTag(char type) => type == '#' ? "</ol>" : "</ul>";

    /// <summary>
    /// Trims only newline characters, so indentation on the first and last lines of a block is
    /// kept.
    /// </summary>
    private static string TrimBlock(string content) => content.Trim('\n', '\r');

    private static string HtmlEncode(string value) => WebUtility.HtmlEncode(value);

    // {code} / {code:language=...|...} ... {code}
    [GeneratedRegex(@"\{code(?::([^}]*))?\}(.*?)\{code\}", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex CodeBlockRegex();

    // {noformat} ... {noformat}
    [GeneratedRegex(@"\{noformat\}(.*?)\{noformat\}", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex NoFormatRegex();

    // {quote} ... {quote}
    [GeneratedRegex(@"\{quote\}(.*?)\{quote\}", RegexOptions.Singleline | RegexOptions.IgnoreCase)]
    private static partial Regex QuoteBlockRegex();

    // {{monospaced}}
    [GeneratedRegex(@"\{\{(.+?)\}\}")]
    private static partial Regex MonospaceRegex();

    // h1. Heading
    [GeneratedRegex(@"^h([1-6])\.\s+(.*)$")]
    private static partial Regex HeadingRegex();

    // ---- on its own line
    [GeneratedRegex(@"^-{4,}\s*$")]
    private static partial Regex HorizontalRuleRegex();

    // bq. quoted line
    [GeneratedRegex(@"^bq\.\s+(.*)$")]
    private static partial Regex BlockquoteLineRegex();

    // * item, ** item, # item or - item
    [GeneratedRegex(@"^\s*([*#]+|-)\s+(.*)$")]
    private static partial Regex ListItemRegex();

    // [text|url]
    [GeneratedRegex(@"\[([^\]\|]*)\|([^\]]+)\]")]
    private static partial Regex LinkWithTextRegex();

    // [url] or [~user]
    [GeneratedRegex(@"\[([^\]\|\n]+)\]")]
    private static partial Regex LinkBareRegex();

    // Bare http(s):// URL, including any trailing sentence punctuation stripped off afterwards
    [GeneratedRegex(@"(?<![""'>])https?://[^\s<>""]+", RegexOptions.IgnoreCase)]
    private static partial Regex BareUrlRegex();

    // !image.png! or !image.png|width=100,height=50!
    [GeneratedRegex(@"!([^!\n|]+\.[A-Za-z0-9]{2,5})(?:\|[^!\n]*)?!")]
    private static partial Regex ImageRegex();

    /// <summary>
    /// Matches the "||" separator between header cells.
    /// </summary>
    [GeneratedRegex(@"\|\|")]
    private static partial Regex HeaderRegex();

    /// <summary>
    /// Converts Jira text into Open XML runs.
    /// </summary>
    public static ReadOnlyCollection<Run> JiraTextToXmlRuns(string input) => CreateXml(JiraTextToHtml(input));

    /// <summary>
    /// Builds runs from the formatting-only HTML; if no opening tag appears, the whole string
    /// becomes one run. Otherwise HtmlAgilityPack parses it, and Descendants visits nodes at every
    /// depth, but only nodes directly under the document root keep their run. Each run takes the
    /// node's InnerText, so nested tags flatten into their parent's run. Only "strong", from Strong
    /// or Citation, adds bold.
    /// </summary>
    private static ReadOnlyCollection<Run> CreateXml(string html)
    {
        var runs = new List<Run>();

        if (string.IsNullOrEmpty(html))
        {
            return runs.AsReadOnly();
        }

        if (!_htmlTagNames.Any(tag => html.Contains(tag.Value.Item1, StringComparison.OrdinalIgnoreCase)))
        {
            runs.Add(new Run(new Text(html)));
            return runs.AsReadOnly();
        }

        var htmlDocument = new HtmlDocument();
        htmlDocument.LoadHtml(html);

        foreach (var node in htmlDocument.DocumentNode.Descendants())
        {
            var textRun = new Run();
            var runProperties = new RunProperties();
            textRun.AppendChild(runProperties);
            // Preserve keeps each run's leading and trailing spaces, such as the space in " text"
            // after a bold run.
            textRun.AppendChild(new Text(node.InnerText) { Space = SpaceProcessingModeValues.Preserve });
            var parentName = node.ParentNode.Name;

            switch (node.Name)
            {
                case "strong":
                    runProperties.AppendChild(new Bold());
                    if (parentName == "#document")
                    {
                        runs.Add(textRun);
                    }

                    break;

                case "#text":
                    if (parentName == "#document")
                    {
                        runs.Add(textRun);
                    }

                    break;

                default:
                    if (parentName == "#document")
                    {
                        runs.Add(textRun);
                    }

                    break;
            }
        }

        return runs.AsReadOnly();
    }

    /// <summary>
    /// Enum.GetValues returns these in declaration order, which fixes the order of the passes in
    /// JiraTextToHtml and InlineToHtml: Strong runs first.
    /// </summary>
    private enum FormatType
    {
        Strong,
        Citation,
        Deleted,
        Emphasis,
        Inserted,
        Superscript,
        Subscript
    }

    /// <summary>
    /// Normal copies characters straight out; PossibleMatch buffers them after an opening delimiter
    /// until a closing one is found.
    /// </summary>
    private enum ParseMode
    {
        Normal,
        PossibleMatch
    }
}
