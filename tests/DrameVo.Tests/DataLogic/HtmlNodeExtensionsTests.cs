/*
 * Tests two HtmlAgilityPack helpers. RecurseSearchReplace rewrites text in every text node under a
 * node. NextNodeAndOffsetContainingText starts from a node and an offset and returns the next text
 * node holding a string, with the string's offset inside it, or null when no node holds it.
 */
using DrameVo.Data;
using DrameVo.Data.Extensions;
using HtmlAgilityPack;

namespace DrameVo.Tests.DataLogic;

public class HtmlNodeExtensionsTests
{
    [Fact]
    public void RecurseSearchReplace_ReplacesTheTextInEveryTextNode()
    {
        var document = new HtmlDocument();
        document.LoadHtml("<div><p>Hello World</p><p>Small <b>World</b></p></div>");

        document.DocumentNode.RecurseSearchReplace("World", "Earth", CancellationToken.None);

        Assert.Equal("<div><p>Hello Earth</p><p>Small <b>Earth</b></p></div>", document.DocumentNode.OuterHtml);
    }

    [Fact]
    public void NextNodeAndOffsetContainingText_FindsTheNextTextNodeHoldingTheText()
    {
        var document = new HtmlDocument();
        document.LoadHtml("<div><p>one [x</p><p>two <b>three [x</b></p></div>");
        var first = document.DocumentNode.SelectSingleNode("//p").FirstChild;

        var found = new NodeAndOffset<HtmlNode>(document.DocumentNode).NextNodeAndOffsetContainingText("[x");
        // Starting one character past the first match, in the same node, skips that match. The
        // search then lands in the bold node, where '[x' begins at 6 in 'three [x'.
        var next = new NodeAndOffset<HtmlNode>(first, found.Offset + 1).NextNodeAndOffsetContainingText("[x");

        // In 'one [x' the match starts at offset 4.
        Assert.Equal((first, 4), (found.Node, found.Offset));
        Assert.Equal(("three [x", 6), (next.Node.InnerText, next.Offset));
        Assert.Null(new NodeAndOffset<HtmlNode>(first).NextNodeAndOffsetContainingText("absent"));
    }
}
