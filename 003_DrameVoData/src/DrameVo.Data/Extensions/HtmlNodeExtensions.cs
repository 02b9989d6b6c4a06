using System.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlAgilityPack;
using DrameVo.ImageProcessing;
using Color = System.Drawing.Color;
using Justification = DocumentFormat.OpenXml.Wordprocessing.Justification;

namespace DrameVo.Data.Extensions;

public static class HtmlNodeExtensions
{
    public static void AdvancedFindAndReplace(this HtmlNode node, string find, string replaceWith, CancellationToken cancellationToken)
    {
        RecurseSearchReplace(node, find, replaceWith, cancellationToken);
    }

    public enum SearchDirection
    {
        Forwards,
        Backwards
    }

    /// <summary>
    /// Finds the next node of the specified type.
    /// </summary>
    /// <param name="node">The starting node.</param>
    /// <param name="nodeType">The type of node to find.</param>
    /// <param name="searchDirection">The direction to search.</param>
    /// <param name="internalOnly">If true, will not move to nodes outside the starting node.</param>
    /// <returns>The next node of the specified type, or null if not found.</returns>
    /// <exception cref="ArgumentNullException">Thrown when node is null.</exception>
    public static HtmlNode NextNodeOfType(this HtmlNode node, string nodeType, SearchDirection searchDirection, bool internalOnly = false)
    {
        ArgumentNullException.ThrowIfNull(node);

        HtmlNode currentNode = node;
        // Starting with None lets the walk descend into the start node's own children first.
        MovementDirection movedDirection = MovementDirection.None;

        while (currentNode != null)
        {
            // Once the walk has climbed back to a node, that node's children were already visited.
            // Descending into them again would loop forever.
            if (movedDirection != MovementDirection.Up && currentNode.ChildNodes.Count > 0)
            {
                // Backwards, the walk enters the last child and then moves to previous siblings. A
                // parent is still tested when entered, before its children, so this order is not
                // the exact reverse of the forwards order.
                currentNode = searchDirection == SearchDirection.Forwards ? currentNode.FirstChild : currentNode.LastChild;
                movedDirection = MovementDirection.Down;
            }
            else
            {
                // With internalOnly, coming back to the start node with nothing left to descend
                // into means its whole subtree has been searched. Moving on to its sibling would
                // leave the starting node.
                if (internalOnly && currentNode == node)
                {
                    return null;
                }
                HtmlNode nextNode = searchDirection == SearchDirection.Forwards ? currentNode.NextSibling : currentNode.PreviousSibling;
                if (nextNode != null)
                {
                    movedDirection = MovementDirection.Side;
                    currentNode = nextNode;
                }
                else
                {
                    currentNode = currentNode.ParentNode;
                    movedDirection = MovementDirection.Up;
                }
            }

            // Climbing back to the start node, or off the root. Without internalOnly the walk goes
            // past the start into following (or preceding) siblings and then the siblings of its
            // ancestors. A null node ends the loop on the next check.
            if (currentNode == node || currentNode == null)
            {
                if (internalOnly)
                {
                    return null;
                }
                continue;
            }

            // Nodes reached by climbing were either tested on the way down or are ancestors of the
            // start, so they are never returned. Text nodes are never returned, even when nodeType
            // is "#text".
            if (string.Equals(currentNode.Name, nodeType, StringComparison.OrdinalIgnoreCase)
                && currentNode.Name != "#text"
                && movedDirection != MovementDirection.Up)
            {
                return currentNode;
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the next sibling node of the specified type.
    /// </summary>
    /// <param name="node">The starting node.</param>
    /// <param name="nodeType">The type of node to find.</param>
    /// <param name="searchDirection">The direction to search.</param>
    /// <returns>The next sibling node of the specified type, or null if not found.</returns>
    /// <exception cref="ArgumentNullException">Thrown when node is null.</exception>
    public static HtmlNode NextSibling(this HtmlNode node, string nodeType, SearchDirection searchDirection)
    {
        ArgumentNullException.ThrowIfNull(node);

        // Only siblings are scanned; children and the parent's siblings are never reached.
        while (node != null)
        {
            node = searchDirection == SearchDirection.Forwards ? node.NextSibling : node.PreviousSibling;
            if (node != null && string.Equals(node.Name, nodeType, StringComparison.OrdinalIgnoreCase))
            {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the most recent ancestor node of the specified types.
    /// </summary>
    /// <param name="node">The starting node.</param>
    /// <param name="validNodeTypes">The array of valid node types to search for.</param>
    /// <returns>The most recent ancestor node, or null if not found.</returns>
    public static HtmlNode MostRecentAncestor(this HtmlNode node, string[] validNodeTypes)
    {
        // The start node is tested first, so a node matching one of the types returns itself. The
        // walk stops at the document node, so the document is never returned, and a null start
        // gives null.
        HtmlNode currentNode = node;
        while (currentNode != null && currentNode.NodeType != HtmlNodeType.Document)
        {
            if (validNodeTypes.Any(nodeType => string.Equals(currentNode.Name, nodeType, StringComparison.OrdinalIgnoreCase)))
            {
                return currentNode;
            }
            currentNode = currentNode.ParentNode;
        }

        return null;
    }

    /// <summary>
    /// Finds the most recent ancestor node of the specified type.
    /// </summary>
    /// <param name="node">The starting node.</param>
    /// <param name="nodeType">The type of node to search for.</param>
    /// <returns>The most recent ancestor node, or null if not found.</returns>
    public static HtmlNode MostRecentAncestor(this HtmlNode node, string nodeType)
    {
        return node.MostRecentAncestor([nodeType]);
    }

    /// <summary>
    /// Determines whether the searchedInNode contains the searchedForNode in its hierarchy.
    /// </summary>
    /// <param name="searchedInNode">The node to search within.</param>
    /// <param name="searchedForNode">The node to search for.</param>
    /// <returns>True if searchedForNode is a descendant of searchedInNode; otherwise, false.</returns>
    /// <exception cref="ArgumentException">Thrown when searchedForNode is the same as searchedInNode.</exception>
    public static bool ContainsNode(this HtmlNode searchedInNode, HtmlNode searchedForNode)
    {
        // Checked before the walk because the loop starts at the parent. Without this check, the
        // same node would quietly give false instead of an error.
        if (searchedForNode == searchedInNode)
        {
            throw new ArgumentException("Trying to search for a node within itself.");
        }

        HtmlNode node = searchedForNode;
        // Only the parent chain of searchedForNode is walked. A null searchedForNode, or one in
        // another tree, gives false.
        while (node != null)
        {
            node = node.ParentNode;
            if (node == searchedInNode)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Eludes to whether a given node was moved into or up or else out of as part of a node navigation procedure.
    /// </summary>
    private enum MovementDirection
    {
        /// <summary>
        /// Descended a generation.
        /// </summary>
        Down,
        /// <summary>
        /// Moved to a sibling node of the same generation.
        /// </summary>
        Side,
        /// <summary>
        /// Ascended a generation.
        /// </summary>
        Up,
        /// <summary>
        /// None.
        /// </summary>
        None
    }

    /// <summary>
    /// Gets the next node in the HTML document structure.
    /// </summary>
    /// <param name="node">The current node.</param>
    /// <returns>The next node, or null if there are no more nodes.</returns>
    /// <exception cref="ArgumentNullException">Thrown when node is null.</exception>
    public static HtmlNode NextNode(this HtmlNode node)
    {
        ArgumentNullException.ThrowIfNull(node);

        HtmlNode currentNode = node;
        MovementDirection movedDirection = MovementDirection.None;

        while (currentNode != null)
        {
            // Same guard as in NextNodeOfType: a node climbed back to is not entered again.
            if (movedDirection != MovementDirection.Up && currentNode.ChildNodes.Count > 0)
            {
                currentNode = currentNode.FirstChild;
                movedDirection = MovementDirection.Down;
            }
            else
            {
                HtmlNode nextSibling = currentNode.NextSibling;
                if (nextSibling != null)
                {
                    movedDirection = MovementDirection.Side;
                    currentNode = nextSibling;
                }
                else
                {
                    currentNode = currentNode.ParentNode;
                    movedDirection = MovementDirection.Up;
                }
            }

            // Only leaves (nodes with no children) are returned, in document order, and never the
            // start node. A parent reached by climbing always has children, so it is passed over.
            // For <p><b>x</b>y</p>, starting at text x, the result is text y.
            if (currentNode != node && currentNode != null && currentNode.ChildNodes.Count == 0)
            {
                return currentNode;
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the next node and offset containing the specified text.
    /// </summary>
    /// <param name="nodeAndOffset">The starting node and offset.</param>
    /// <param name="s">The text to search for.</param>
    /// <param name="searchDirection">The direction to search.</param>
    /// <returns>The next node and offset containing the text, or null if not found.</returns>
    /// <exception cref="ArgumentNullException">Thrown when nodeAndOffset is null.</exception>
    public static NodeAndOffset<HtmlNode> NextNodeAndOffsetContainingText(
        this NodeAndOffset<HtmlNode> nodeAndOffset,
        string s,
        SearchDirection searchDirection = SearchDirection.Forwards)
    {
        ArgumentNullException.ThrowIfNull(nodeAndOffset);

        NodeAndOffset<HtmlNode> currentNodeAndOffset = nodeAndOffset;
        MovementDirection movedDirection = MovementDirection.None;

        while (currentNodeAndOffset != null && currentNodeAndOffset.Node != null)
        {
            if (currentNodeAndOffset.Node.NodeType == HtmlNodeType.Text)
            {
                // The last argument marks whether the node being searched is the starting one.
                // Only the starting node uses the given offset.
                int index = currentNodeAndOffset.Node.InnerText.IndexOfInSearchDirection(s, currentNodeAndOffset.Offset, searchDirection == SearchDirection.Forwards, currentNodeAndOffset == nodeAndOffset);
                if (index != -1)
                {
                    return currentNodeAndOffset.CloneWithNewOffset(index);
                }
            }

            if (movedDirection != MovementDirection.Up && currentNodeAndOffset.Node.ChildNodes.Count > 0)
            {
                // Every node entered after the start is searched from offset 0.
                currentNodeAndOffset = new NodeAndOffset<HtmlNode>(searchDirection == SearchDirection.Forwards
                    ? currentNodeAndOffset.Node.FirstChild
                    : currentNodeAndOffset.Node.LastChild, 0);
                movedDirection = MovementDirection.Down;
            }
            else
            {
                HtmlNode nextSibling = searchDirection == SearchDirection.Forwards
                    ? currentNodeAndOffset.Node.NextSibling
                    : currentNodeAndOffset.Node.PreviousSibling;
                    
                if (nextSibling != null)
                {
                    movedDirection = MovementDirection.Side;
                    currentNodeAndOffset = new NodeAndOffset<HtmlNode>(nextSibling, 0);
                }
                else
                {
                    // A node with no parent means the whole tree has been walked with no match.
                    if (currentNodeAndOffset.Node.ParentNode == null)
                    {
                        return null;
                    }
                    currentNodeAndOffset = new NodeAndOffset<HtmlNode>(currentNodeAndOffset.Node.ParentNode, 0);
                    movedDirection = MovementDirection.Up;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the next node and offset containing the specified character.
    /// </summary>
    /// <param name="nodeAndOffset">The starting node and offset.</param>
    /// <param name="searchChar">The character to search for.</param>
    /// <returns>The next node and offset containing the character, or null if not found.</returns>
    /// <exception cref="ArgumentNullException">Thrown when nodeAndOffset is null.</exception>
    public static NodeAndOffset<HtmlNode> NextNodeAndOffsetContainingChar(
        this NodeAndOffset<HtmlNode> nodeAndOffset,
        char searchChar)
    {
        ArgumentNullException.ThrowIfNull(nodeAndOffset);

        NodeAndOffset<HtmlNode> currentNodeAndOffset = nodeAndOffset;
        MovementDirection movedDirection = MovementDirection.None;

        while (currentNodeAndOffset != null)
        {
            if (currentNodeAndOffset.Node.NodeType == HtmlNodeType.Text)
            {
                // Forwards only. IndexOf throws ArgumentOutOfRangeException when the offset is
                // past the end of the text.
                int index = currentNodeAndOffset.Node.InnerText.IndexOf(searchChar, currentNodeAndOffset.Offset);
                if (index != -1)
                {
                    return currentNodeAndOffset.CloneWithNewOffset(index);
                }
            }

            if (movedDirection != MovementDirection.Up && currentNodeAndOffset.Node.ChildNodes.Count > 0)
            {
                currentNodeAndOffset = new NodeAndOffset<HtmlNode>(currentNodeAndOffset.Node.ChildNodes[0], 0);
                movedDirection = MovementDirection.Down;
            }
            else
            {
                HtmlNode nextSibling = currentNodeAndOffset.Node.NextSibling;
                if (nextSibling != null)
                {
                    movedDirection = MovementDirection.Side;
                    currentNodeAndOffset = new NodeAndOffset<HtmlNode>(nextSibling, 0);
                }
                else
                {
                    if (currentNodeAndOffset.Node.ParentNode == null)
                    {
                        return null;
                    }
                    currentNodeAndOffset = new NodeAndOffset<HtmlNode>(currentNodeAndOffset.Node.ParentNode, 0);
                    movedDirection = MovementDirection.Up;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Recursively searches and replaces text within HTML nodes.
    /// </summary>
    /// <param name="node">The HTML node to search within.</param>
    /// <param name="find">The text to find.</param>
    /// <param name="replaceWith">The text to replace with.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <exception cref="OperationCanceledException">Thrown when the operation is cancelled.</exception>
    public static void RecurseSearchReplace(this HtmlNode node, string find, string replaceWith, CancellationToken cancellationToken)
    {
        // Equal strings would leave the text as it is but still rebuild every matching text node,
        // so the walk is skipped entirely.
        if (find == replaceWith)
        {
            return;
        }

        cancellationToken.ThrowIfCancellationRequested();

        if (node.NodeType == HtmlNodeType.Text)
        {
            if (!node.InnerText.Contains(find, StringComparison.Ordinal))
            {
                return;
            }

            // An empty find passes the Contains test and reaches Replace, which throws
            // ArgumentException.
            string newInnerText = node.InnerText.Replace(find, replaceWith, StringComparison.Ordinal);
            if (node is HtmlTextNode textNode)
            {
                // The new text is parsed as HTML, so markup in replaceWith becomes real elements,
                // and characters such as '<' or '&' in the resulting text are read as markup, not
                // as literal text.
                textNode.ReplaceHtmlTextNode(newInnerText);
            }
            return;
        }

        if (node.ChildNodes == null)
        {
            return;
        }

        // The children are copied first because replacing a text node changes this list during the
        // loop. The copy also keeps nodes inserted by a replacement from being searched again, so
        // a replacement that contains the find text is not expanded over and over.
        List<HtmlNode> childNodes = node.ChildNodes.ToList();
        foreach (HtmlNode childNode in childNodes)
        {
            RecurseSearchReplace(childNode, find, replaceWith, cancellationToken);
        }
    }

    /// <summary>
    /// Replaces an element with a new inner text.
    /// </summary>
    /// <param name="htmlNode">The HTML node to replace.</param>
    /// <param name="newInnerText">The new inner text.</param>
    /// <returns>The replaced node.</returns>
    public static HtmlNode ReplaceElement(this HtmlNode htmlNode, string newInnerText)
    {
        // When parsing yields no node, the element is removed and null is returned.
        HtmlNode node = HtmlNode.CreateNode(newInnerText);
        if (node == null)
        {
            htmlNode.ParentNode.RemoveChild(htmlNode);
            return null;
        }
        // When the parsed fragment has more than one node, the parent holding all of them goes in
        // the element's place, so no part of the fragment is dropped.
        HtmlNode newNode = node.ParentNode?.ChildNodes.Count > 1 ? node.ParentNode : node;
        htmlNode.ParentNode.ReplaceChild(newNode, htmlNode);
        return newNode;
    }

    private static void ReplaceHtmlTextNode(this HtmlTextNode htmlTextNode, string newInnerText)
    {
        // Same rules as ReplaceElement, but nothing is returned to the caller.
        HtmlNode node = HtmlNode.CreateNode(newInnerText);
        if (node == null)
        {
            htmlTextNode.ParentNode.RemoveChild(htmlTextNode);
            return;
        }
        HtmlNode newNode = node.ParentNode.ChildNodes.Count > 1 ? node.ParentNode : node;
        htmlTextNode.ParentNode.ReplaceChild(newNode, htmlTextNode);
    }

    /// <summary>
    /// Removes the node from its parent.
    /// </summary>
    /// <param name="node">The node to remove.</param>
    public static void SafeRemove(this HtmlNode node)
    {
        node.ParentNode.RemoveChild(node);
    }

    /// <summary>
    /// Sets the colors of the table cell.
    /// </summary>
    /// <param name="cell">The table cell node.</param>
    /// <param name="textColor">The text color.</param>
    /// <param name="backgroundColor">The background color.</param>
    public static void SetColors(this HtmlNode cell, Color? textColor, Color? backgroundColor)
    {
        // When both colors are null nothing is written, so the existing style stays as it is.
        if (!textColor.HasValue && !backgroundColor.HasValue)
        {
            return;
        }
        var styleList = new List<string>();
        if (textColor.HasValue)
        {
            styleList.Add($"color:{textColor.Value.ToHex()}");
        }
        if (backgroundColor.HasValue)
        {
            styleList.Add($"background-color:{backgroundColor.Value.ToHex()}");
        }

        List<string> styles = styleList.Where(t => t != null).ToList();
        if (styles.Count == 0)
        {
            return;
        }
        cell.SetStyle(string.Join("; ", styles));
    }

    /// <summary>
    /// Sets the style attribute of the node.
    /// </summary>
    /// <param name="node">The node to set the style for.</param>
    /// <param name="styleText">The style text to set.</param>
    public static void SetStyle(this HtmlNode node, string styleText)
    {
        if (node == null)
        {
            return;
        }

        // Declarations are appended and never replaced. A property set twice appears twice, and
        // the later one wins in CSS. Existing "color:red" plus "font-weight:bold" gives
        // "color:red; font-weight:bold". Existing "color:red;" gives "color:red;font-weight:bold".
        string existingStyle = node.GetAttributeValue("style", string.Empty);
        string separator = string.IsNullOrEmpty(existingStyle) || existingStyle.EndsWith(';') ? string.Empty : "; ";
        node.SetAttributeValue("style", existingStyle + separator + styleText);
    }

    /// <summary>
    /// Sets the table border styles based on the Word table borders.
    /// </summary>
    /// <param name="node">The table node.</param>
    /// <param name="borders">The Word table borders.</param>
    public static void SetTableBorderStyles(this HtmlNode node, TableBorders borders)
    {
        // Every exception is swallowed, including those thrown below for a border with no value.
        // Borders handled before the failure keep their styles, and the rest are skipped.
        try
        {
            if (node.Name != "table")
            {
                return;
            }

            var topBorder = borders.GetFirstChild<TopBorder>();
            if (topBorder != null)
            {
                if (topBorder.Val == null)
                    throw new InvalidOperationException("TopBorder.Val is null");
                // Only dashed, single and dotted map to a CSS style. Every other Word border
                // value, such as double, becomes none.
                if (topBorder.Val.Value == BorderValues.Dashed)
                    node.SetStyle("border-top-style:dashed");
                else if (topBorder.Val.Value == BorderValues.Single)
                    node.SetStyle("border-top-style:solid");
                else if (topBorder.Val.Value == BorderValues.Dotted)
                    node.SetStyle("border-top-style:dotted");
                else 
                    node.SetStyle("border-top-style:none");
                
                // Word border sizes are in eighths of a point: 4 gives 0.50pt and 12 gives 1.50pt.
                // A missing or non-numeric size leaves the width unset.
                if (int.TryParse(topBorder.Size, out int topBorderSize))
                    node.SetStyle($"border-top-width:{topBorderSize / 8f:N2}pt");
                // A color that FromText cannot parse writes no color declaration.
                if (topBorder.Color?.HasValue == true && topBorder.Color.Value.FromText() is { } topBorderColor)
                    node.SetStyle($"border-top-color:{topBorderColor.ToHex()}");
            }

            var leftBorder = borders.GetFirstChild<LeftBorder>();
            if (leftBorder != null)
            {
                if (leftBorder.Val == null)
                    throw new InvalidOperationException("LeftBorder.Val is null");
                if (leftBorder.Val.Value == BorderValues.Dashed)
                    node.SetStyle("border-left-style:dashed");
                else if (leftBorder.Val.Value == BorderValues.Single)
                    node.SetStyle("border-left-style:solid");
                else if (leftBorder.Val.Value == BorderValues.Dotted)
                    node.SetStyle("border-left-style:dotted");
                else 
                    node.SetStyle("border-left-style:none");
                
                if (int.TryParse(leftBorder.Size, out int leftBorderSize))
                    node.SetStyle($"border-left-width:{leftBorderSize / 8f:N2}pt");
                if (leftBorder.Color?.HasValue == true && leftBorder.Color.Value.FromText() is { } leftBorderColor)
                    node.SetStyle($"border-left-color:{leftBorderColor.ToHex()}");
            }

            var bottomBorder = borders.GetFirstChild<BottomBorder>();
            if (bottomBorder != null)
            {
                if (bottomBorder.Val == null)
                    throw new InvalidOperationException("BottomBorder.Val is null");
                if (bottomBorder.Val.Value == BorderValues.Dashed)
                    node.SetStyle("border-bottom-style:dashed");
                else if (bottomBorder.Val.Value == BorderValues.Single)
                    node.SetStyle("border-bottom-style:solid");
                else if (bottomBorder.Val.Value == BorderValues.Dotted)
                    node.SetStyle("border-bottom-style:dotted");
                else 
                    node.SetStyle("border-bottom-style:none");
                
                if (int.TryParse(bottomBorder.Size, out int bottomBorderSize))
                    node.SetStyle($"border-bottom-width:{bottomBorderSize / 8f:N2}pt");
                if (bottomBorder.Color?.HasValue == true && bottomBorder.Color.Value.FromText() is { } bottomBorderColor)
                    node.SetStyle($"border-bottom-color:{bottomBorderColor.ToHex()}");
            }

            var rightBorder = borders.GetFirstChild<RightBorder>();
            if (rightBorder != null)
            {
                if (rightBorder.Val == null)
                    throw new InvalidOperationException("RightBorder.Val is null");
                if (rightBorder.Val.Value == BorderValues.Dashed)
                    node.SetStyle("border-right-style:dashed");
                else if (rightBorder.Val.Value == BorderValues.Single)
                    node.SetStyle("border-right-style:solid");
                else if (rightBorder.Val.Value == BorderValues.Dotted)
                    node.SetStyle("border-right-style:dotted");
                else 
                    node.SetStyle("border-right-style:none");
                
                if (int.TryParse(rightBorder.Size, out int rightBorderSize))
                    node.SetStyle($"border-right-width:{rightBorderSize / 8f:N2}pt");
                if (rightBorder.Color?.HasValue == true && rightBorder.Color.Value.FromText() is { } rightBorderColor)
                    node.SetStyle($"border-right-color:{rightBorderColor.ToHex()}");
            }

            var insideHorizontalBorder = borders.GetFirstChild<InsideHorizontalBorder>();
            if (insideHorizontalBorder != null)
            {
                if (insideHorizontalBorder.Val == null)
                    throw new InvalidOperationException("InsideHorizontalBorder.Val is null");
                string insideHorizontalBorderStyle = insideHorizontalBorder.Val.Value == BorderValues.Dashed
                    ? "dashed"
                    : insideHorizontalBorder.Val.Value == BorderValues.Single
                        ? "solid"
                        : insideHorizontalBorder.Val.Value == BorderValues.Dotted
                            ? "dotted"
                            : "none";

                // Unlike the outer borders, a missing or non-numeric size still writes a width
                // here, as 0.00pt.
                float insideHorizontalBorderWidth = 0;
                if (int.TryParse(insideHorizontalBorder.Size, out int insideHorizontalBorderWidthInt))
                    insideHorizontalBorderWidth = insideHorizontalBorderWidthInt / 8f;

                Color? insideHorizontalBorderColor = insideHorizontalBorder.Color?.HasValue == true
                    ? insideHorizontalBorder.Color.Value.FromText()
                    : null;

                // Inside borders go on both edges of every td. This includes cells on the table's
                // outer edge and cells of nested tables. th cells are not touched.
                foreach (var tableCell in node.Descendants("td"))
                {
                    tableCell.SetStyle($"border-top-style:{insideHorizontalBorderStyle};border-bottom-style:{insideHorizontalBorderStyle}");
                    tableCell.SetStyle($"border-top-width:{insideHorizontalBorderWidth:N2}pt;border-bottom-width:{insideHorizontalBorderWidth:N2}pt");
                    if (insideHorizontalBorderColor.HasValue)
                    {
                        tableCell.SetStyle($"border-top-color:{insideHorizontalBorderColor.Value.ToHex()};border-bottom-color:{insideHorizontalBorderColor.Value.ToHex()}");
                    }
                }
            }

            var insideVerticalBorder = borders.GetFirstChild<InsideVerticalBorder>();
            if (insideVerticalBorder != null)
            {
                if (insideVerticalBorder.Val == null)
                    throw new InvalidOperationException("InsideVerticalBorder.Val is null");
                string insideVerticalBorderStyle = insideVerticalBorder.Val.Value == BorderValues.Dashed
                    ? "dashed"
                    : insideVerticalBorder.Val.Value == BorderValues.Single
                        ? "solid"
                        : insideVerticalBorder.Val.Value == BorderValues.Dotted
                            ? "dotted"
                            : "none";

                float insideVerticalBorderWidth = 0;
                if (int.TryParse(insideVerticalBorder.Size, out int insideVerticalBorderWidthInt))
                    insideVerticalBorderWidth = insideVerticalBorderWidthInt / 8f;

                Color? insideVerticalBorderColor = null;
                if (insideVerticalBorder.Color?.HasValue == true)
                    insideVerticalBorderColor = insideVerticalBorder.Color.Value.FromText();

                // This runs after the horizontal pass, so each td ends up with both sets appended
                // to its style.
                foreach (var tableCell in node.Descendants("td"))
                {
                    tableCell.SetStyle($"border-left-style:{insideVerticalBorderStyle};border-right-style:{insideVerticalBorderStyle}");
                    tableCell.SetStyle($"border-left-width:{insideVerticalBorderWidth:N2}pt;border-right-width:{insideVerticalBorderWidth:N2}pt");
                    if (insideVerticalBorderColor.HasValue)
                    {
                        tableCell.SetStyle($"border-left-color:{insideVerticalBorderColor.Value.ToHex()};border-right-color:{insideVerticalBorderColor.Value.ToHex()}");
                    }
                }
            }
        }
        catch (Exception)
        {
            // ignored
        }
    }

    /// <summary>
    /// Sets the table base run styles based on the table style properties.
    /// </summary>
    /// <param name="node">The table node.</param>
    /// <param name="tableStyleProperties">The table style properties.</param>
    public static void SetTableBaseRunStylesFromStyle(this HtmlNode node, TableStyleProperties tableStyleProperties)
    {
        // Only table parts take run styles; any other element is left as it is.
        if (node.Name is not "table" and not "tr" and not "td" and not "th")
        {
            return;
        }

        // Only the first base run property set found is used.
        var runProperties = tableStyleProperties.Descendants<RunPropertiesBaseStyle>().FirstOrDefault();
        if (runProperties != null)
        {
            // The element being present is enough; its value is not read.
            if (runProperties.Descendants<Bold>().Any())
            {
                node.SetStyle("font-weight:bold");
            }

            if (runProperties.Descendants<DocumentFormat.OpenXml.Wordprocessing.Italic>().Any())
            {
                node.SetStyle("font-style:italic");
            }

            if (runProperties.Descendants<DocumentFormat.OpenXml.Wordprocessing.Underline>().Any())
            {
                node.SetStyle("text-decoration:underline");
            }

            var fontColor = runProperties.Descendants<DocumentFormat.OpenXml.Wordprocessing.Color>().FirstOrDefault();
            if (fontColor?.Val != null)
            {
                Color? fontColorValue = fontColor.Val.Value.FromText();
                if (fontColorValue.HasValue)
                {
                    node.SetStyle($"color:{fontColorValue.Value.ToHex()}");
                }
            }
        }
    }

    /// <summary>
    /// Sets the table cell styles based on the table cell conditional formatting properties.
    /// </summary>
    /// <param name="node">The table cell node.</param>
    /// <param name="tableStyleProperties">The table style properties.</param>
    public static void SetTableCellStylesFromStyle(this HtmlNode node, TableStyleProperties tableStyleProperties)
    {
        if (node.Name != "td")
        {
            return;
        }

        // Only td cells get these styles, not th, and only the first conditional cell property set
        // is used.
        var tableCellProperties = tableStyleProperties.Descendants<TableStyleConditionalFormattingTableCellProperties>().FirstOrDefault();
        if (tableCellProperties != null)
        {
            if (tableCellProperties.Descendants<Bold>().Any())
            {
                node.SetStyle("font-weight:bold");
            }

            if (tableCellProperties.Descendants<DocumentFormat.OpenXml.Wordprocessing.Italic>().Any())
            {
                node.SetStyle("font-style:italic");
            }
        }
    }
}
