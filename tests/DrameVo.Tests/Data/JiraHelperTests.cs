/*
 * Checks JiraHelper's markup conversion to HTML (headings, bold and italic, bullet lists, code
 * blocks, escaping, empty input) and its conversion of inline text to XML runs.
 */
using DrameVo.Data.Helpers;

namespace DrameVo.Tests.Data;

public class JiraHelperTests
{
    [Fact]
    public void JiraMarkupToHtml_TurnsMarkupIntoHtml()
    {
        var html = JiraHelper.JiraMarkupToHtml("h1. Title\n*bold* and _it_\n* one\n* two");

        // The two bullet lines become one ul, and the line of inline formatting is wrapped in a
        // paragraph.
        Assert.Equal("<h1>Title</h1><p><strong>bold</strong> and <em>it</em></p><ul><li>one</li><li>two</li></ul>", html);
    }

    [Fact]
    public void JiraMarkupToHtml_LeavesCodeBlockContentsAlone()
    {
        // The code block's language becomes a language-java class, and the asterisks inside it
        // stay as typed instead of becoming bold.
        var html = JiraHelper.JiraMarkupToHtml("{code:java}\nint x = *1*;\n{code}");

        Assert.Equal("<pre><code class=\"language-java\">int x = *1*;</code></pre>", html);
    }

    [Fact]
    public void JiraMarkupToHtml_TextWithAngleBrackets_IsEncoded()
    {
        // Plain text is HTML-encoded, so the angle brackets cannot form a tag.
        Assert.Equal("<p>a &lt;b&gt; c</p>", JiraHelper.JiraMarkupToHtml("a <b> c"));
    }

    [Fact]
    public void JiraTextToXmlRuns_NestedFormats_GiveTheTextOnceWithItsSpaces()
    {
        // Joining the runs gives the text back once, with its spaces, even though bold and italic
        // wrap the same word.
        var runs = JiraHelper.JiraTextToXmlRuns("a *_b_* c");

        Assert.Equal("a b c", string.Concat(runs.Select(run => run.InnerText)));
    }

    [Fact]
    public void JiraMarkupToHtml_EmptyInput_IsEmpty()
    {
        // Empty input gives an empty string, not an empty paragraph.
        Assert.Equal(string.Empty, JiraHelper.JiraMarkupToHtml(string.Empty));
    }
}
