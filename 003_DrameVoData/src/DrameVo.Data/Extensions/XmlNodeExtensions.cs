using System.Collections;
using System.Drawing;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Data.Extensions;

public static partial class XmlNodeExtensions
{
    public static ChartPart? GetChartById( this SlidePart slidePart, string? chartId )
    {
        ArgumentNullException.ThrowIfNull( slidePart, nameof( slidePart ) );

        var allChartReferences = slidePart.Slide.Descendants<ChartReference>();
        if ( allChartReferences == null )
        {
            return null;
        }

        if ( chartId == null )
        {
            var lastChartReference = slidePart.Slide.Descendants<ChartReference>().LastOrDefault();
            if ( lastChartReference?.Id?.HasValue != true )
            {
                return null;
            }

            try
            {
                return slidePart.GetPartById( lastChartReference.Id.Value! ) as ChartPart;
            }
            catch
            {
                return null;
            }
        }

        foreach ( var chartReference in allChartReferences )
        {
            var possibleGraphicFrame = chartReference.MostRecentAncestor<P.GraphicFrame>();
            if ( possibleGraphicFrame == null )
            {
                continue;
            }

            var possibleNonVisualDrawingProperties = possibleGraphicFrame.FirstDescendant<P.NonVisualDrawingProperties>();
            if ( possibleNonVisualDrawingProperties == null || possibleNonVisualDrawingProperties.Description != chartId )
            {
                continue;
            }

            var chartRelationshipId = chartReference?.Id;
            if ( chartRelationshipId == null )
            {
                throw new InvalidOperationException( $"Unable to determine the internal ID used by the Powerpoint chart." );
            }

            try
            {
                return chartRelationshipId.HasValue ? slidePart.GetPartById( chartRelationshipId.Value! ) as ChartPart : null;
            }
            catch
            {
                // ignored
            }
        }

        return null;
    }

    /// <param name="p">Powerpoint Drawing Paragraph</param>
    /// <remarks>
    /// Powerpoint doesn't hide empty paragraph text elements which can lead to displaying a large number of empty lines. 
    /// Adding a LineSpacing with SpacingPoints size makes it easier to read.
    /// </remarks>
    public static void HideWhenEmpty(this Paragraph p)
    {
        ArgumentNullException.ThrowIfNull( p, nameof( p ) );

        if ( !p.Descendants<A.Text>().All( text => string.IsNullOrEmpty( text.InnerText ) ) )
        {
            // not empty
            return;
        }

        if ( p.MostRecentAncestor<Table>() != null )
        {
            // don't adjust spacing for paragraphs within table cells
            return;
        }
        
        var lineSpacing = new LineSpacing
        {
            SpacingPoints = new SpacingPoints
            {
                Val = 14, // font size.. not perfect but works most of the time.
            }
        };

        var paragraphProperties = p.FirstDescendant<ParagraphProperties>();
        if ( paragraphProperties != null )
        {
            paragraphProperties.RemoveAllChildren<LineSpacing>();
            paragraphProperties.InsertAt( lineSpacing, 0 );
            return;
        }

        p.InsertAt( new ParagraphProperties( lineSpacing ), 0 );
    }

    public static bool IsEmpty( this Paragraph p )
    {
        ArgumentNullException.ThrowIfNull( p, nameof( p ) );

        return p.Descendants<A.Text>().All( text => string.IsNullOrEmpty( text.InnerText ) );
    }

    public static bool IsEmpty( this W.Paragraph p )
    {
        ArgumentNullException.ThrowIfNull( p, nameof( p ) );

        return p.Descendants<W.Text>().All( text => string.IsNullOrEmpty( text.InnerText ) );
    }

    /// <summary>
    /// Gets the next node/offset containing any of the characters from the specified node/offset.
    /// The search is bounded by the node containing the supplied node/offset.
    /// If a character is found, the node will be the node containing the character
    /// and the offset will be the position of the character in that node.
    /// If no character is found, the returned object will be <code>null</code>.
    /// </summary>
    /// <param name="nodeAndOffset">Node and offset from which to search.</param>
    /// <param name="characters">IEnumerable of characters to find.</param>
    /// <param name="searchDirection">Direction to search.</param>
    /// <param name="foundCharacter">The character that was found.</param>
    /// <returns>A NodeAndOffset if a character was found, otherwise <code>null</code>.</returns>
    public static NodeAndOffset<OpenXmlElement>? NextNodeAndOffsetContainingText( this NodeAndOffset<OpenXmlElement> nodeAndOffset, IEnumerable<char> characters, SearchDirection searchDirection, out char? foundCharacter )
    {
        ArgumentNullException.ThrowIfNull( nodeAndOffset, nameof( nodeAndOffset ) );

        var curNodeAndOffset = nodeAndOffset;
        var movementDirection = MovementDirection.None;

        while ( curNodeAndOffset != null )
        {
            if ( curNodeAndOffset.Node.IsText() )
            {
                var textVal = curNodeAndOffset.Node.InnerText;
                var forwards = searchDirection == SearchDirection.Forwards;
                var startPos = forwards ? curNodeAndOffset.Offset : ReferenceEquals( curNodeAndOffset, nodeAndOffset ) ? Math.Min( curNodeAndOffset.Offset, textVal.Length - 1 ) : textVal.Length - 1;
                for ( var textPos = startPos; forwards ? textPos < textVal.Length : textPos >= 0; textPos += forwards ? 1 : -1 )
                {
                    if ( characters.Contains( textVal[textPos] ) )
                    {
                        foundCharacter = textVal[textPos];
                        return curNodeAndOffset.CloneWithNewOffset( textPos );
                    }
                }
            }

            if ( movementDirection != MovementDirection.Up && curNodeAndOffset.Node.ChildElements.Count > 0 )
            {
                curNodeAndOffset = searchDirection == SearchDirection.Forwards
                    ? new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.ChildElements.First(), 0 )
                    : new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.ChildElements.Last(), 0 );
                movementDirection = MovementDirection.Down;
            }
            else
            {
                var sibling = searchDirection == SearchDirection.Forwards ? curNodeAndOffset.Node.NextSibling() : curNodeAndOffset.Node.PreviousSibling();
                if ( sibling != null )
                {
                    movementDirection = MovementDirection.Side;

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( sibling, 0 );
                }
                else
                {
                    if ( curNodeAndOffset.Node.Parent == null )
                    {
                        foundCharacter = null;
                        return null;
                    }

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.Parent, 0 );
                    movementDirection = MovementDirection.Up;
                }
            }
        }

        // Unexpected.
        foundCharacter = null;
        return null;
    }

    /// <summary>
    /// Gets the next node/offset containing the supplied character from the specified node/offset.
    /// The search is bounded by the node containing the supplied node/offset.
    /// If the character is found, the node will be the node containing the character
    /// and the offset will be the position of the character in that node.
    /// If the character is not found, the returned object will be <code>null</code>.
    /// </summary>
    /// <param name="nodeAndOffset">Node and offset from which to search.</param>
    /// <param name="charToFind">Character to find.</param>
    /// <returns>A NodeAndOffset if the character is found, otherwise <code>null</code>.</returns>
    public static NodeAndOffset<OpenXmlElement>? NextNodeAndOffsetContainingChar( this NodeAndOffset<OpenXmlElement> nodeAndOffset, char charToFind )
    {
        ArgumentNullException.ThrowIfNull( nodeAndOffset, nameof( nodeAndOffset ) );

        var curNodeAndOffset = nodeAndOffset;
        var movementDirection = MovementDirection.None;

        while ( true )
        {
            if ( curNodeAndOffset.Node.IsText() )
            {
                var textVal = curNodeAndOffset.Node.InnerText;
                for ( var textPos = curNodeAndOffset.Offset; textPos < textVal.Length; ++textPos )
                {
                    if ( textVal[textPos] == charToFind )
                    {
                        return curNodeAndOffset.CloneWithNewOffset( textPos );
                    }
                }
            }

            if ( movementDirection != MovementDirection.Up && curNodeAndOffset.Node.ChildElements.Count > 0 )
            {
                curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.ChildElements.First(), 0 );
                movementDirection = MovementDirection.Down;
            }
            else
            {
                var sibling = curNodeAndOffset.Node.NextSibling();
                if ( sibling != null )
                {
                    movementDirection = MovementDirection.Side;

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( sibling, 0 );
                }
                else
                {
                    if ( curNodeAndOffset.Node.Parent == null )
                    {
                        return null;
                    }

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.Parent, 0 );
                    movementDirection = MovementDirection.Up;
                }
            }
        }
    }

    /// <summary>
    /// Gets the next node/offset containing the supplied string from the specified node/offset.
    /// The search is bounded by the node containing the supplied node/offset.
    /// If the string is found, the node will be the node containing the first occurrence of the string
    /// and the offset will be the position of the start of the first occurrence of the string in that node.
    /// If the string is not found, the returned object will be <code>null</code>.
    /// </summary>
    /// <param name="nodeAndOffset">Node and offset from which to search.</param>
    /// <param name="s">String to find.</param>
    /// <param name="searchDirection">Direction to search.</param>
    /// <returns>A NodeAndOffset if the string is found, otherwise <code>null</code>.</returns>
    public static NodeAndOffset<OpenXmlElement>? NextNodeAndOffsetContainingText( this NodeAndOffset<OpenXmlElement> nodeAndOffset, string s, SearchDirection searchDirection = SearchDirection.Forwards )
    {
        ArgumentNullException.ThrowIfNull( nodeAndOffset, nameof( nodeAndOffset ) );

        var curNodeAndOffset = nodeAndOffset;
        var movementDirection = MovementDirection.None;

        while ( curNodeAndOffset != null )
        {
            if ( curNodeAndOffset.Node.IsText() )
            {
                var searchIndex = curNodeAndOffset.Node.InnerText.IndexOfInSearchDirection( s, curNodeAndOffset.Offset, searchDirection == SearchDirection.Forwards, ReferenceEquals( curNodeAndOffset, nodeAndOffset ) );
                if ( searchIndex != -1 )
                {
                    return curNodeAndOffset.CloneWithNewOffset( searchIndex );
                }
            }

            if ( movementDirection != MovementDirection.Up && curNodeAndOffset.Node.ChildElements.Count > 0 )
            {
                curNodeAndOffset = searchDirection == SearchDirection.Forwards
                    ? new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.ChildElements.First(), 0 )
                    : new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.ChildElements.Last(), 0 );
                movementDirection = MovementDirection.Down;
            }
            else
            {
                var sibling = searchDirection == SearchDirection.Forwards ? curNodeAndOffset.Node.NextSibling() : curNodeAndOffset.Node.PreviousSibling();
                if ( sibling != null )
                {
                    movementDirection = MovementDirection.Side;

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( sibling, 0 );
                }
                else
                {
                    if ( curNodeAndOffset.Node.Parent == null )
                    {
                        return null;
                    }

                    curNodeAndOffset = new NodeAndOffset<OpenXmlElement>( curNodeAndOffset.Node.Parent, 0 );
                    movementDirection = MovementDirection.Up;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Determines if this node is inside a parent node of the specified type.
    /// </summary>
    /// <typeparam name="T">The expected type of the parent node.</typeparam>
    /// <param name="node">The node whose parent node is checked for type.</param>
    /// <returns><code>true</code> if the specified node's parent node is an instance of <code>T</code>, otherwise <code>false</code>.</returns>
    public static bool IsInside<T>( this OpenXmlElement node )
        where T : OpenXmlElement
    {
        return node.MostRecentAncestor<T>() != null;
    }

    /// <summary>
    /// Gets the node's next internal sibling or, if there are none,
    /// the next external sibling (sibling of an ancestor).
    /// </summary>
    /// <typeparam name="T">The expected type of the next node.</typeparam>
    /// <param name="node">The node whose next sibling is returned.</param>
    /// <param name="searchDirection">Direction to search.</param>
    /// <param name="nodeLocation">Specifies whether to search internally, externally, or both.</param>
    /// <returns>The next existing node of the requested type, if it exists, otherwise <code>null</code>.</returns>
    public static T? NextNode<T>( this OpenXmlElement node, SearchDirection searchDirection, NodeLocation nodeLocation = NodeLocation.InternalOrExternal )
        where T : OpenXmlElement
    {
        return (T?)node.NextNode( [typeof( T )], searchDirection, nodeLocation );
    }

    public static OpenXmlElement? NextNode( this OpenXmlElement node, SearchDirection searchDirection, NodeLocation nodeLocation = NodeLocation.InternalOrExternal )
    {
        return NextNodeAny( node, searchDirection, nodeLocation );
    }

    public static OpenXmlElement? NextNodeAny( this OpenXmlElement node, SearchDirection searchDirection, NodeLocation nodeLocation = NodeLocation.InternalOrExternal )
    {
        var currentNode = node ?? throw new ArgumentNullException( nameof( node ) );
        if ( nodeLocation == NodeLocation.InternalOnly && !currentNode.HasChildren )
        {
            return null;
        }

        var movementDirection = nodeLocation == NodeLocation.ExternalOnly ? MovementDirection.Up : MovementDirection.None;
        while ( currentNode != null )
        {
            if ( movementDirection != MovementDirection.Up && currentNode.HasChildren )
            {
                currentNode = searchDirection == SearchDirection.Forwards ? currentNode.FirstChild : currentNode.LastChild;
                movementDirection = MovementDirection.Down;
            }
            else if ( searchDirection == SearchDirection.Forwards && currentNode.NextSibling() is not null )
            {
                movementDirection = MovementDirection.Side;
                currentNode = currentNode.NextSibling();
            }
            else if ( searchDirection == SearchDirection.Backwards && currentNode.PreviousSibling() is not null )
            {
                movementDirection = MovementDirection.Side;
                currentNode = currentNode.PreviousSibling();
            }
            else
            {
                currentNode = currentNode.Parent;
                movementDirection = MovementDirection.Up;
            }

            if ( currentNode != node )
            {
                if ( movementDirection != MovementDirection.Up )
                {
                    return currentNode;
                }
            }
            else if ( nodeLocation == NodeLocation.InternalOnly )
            {
                return null;
            }
        }

        return null;
    }

    public static OpenXmlElement? NextNode( this OpenXmlElement node, Type[] types, SearchDirection searchDirection, NodeLocation nodeLocation = NodeLocation.InternalOrExternal )
    {
        var currentNode = node ?? throw new ArgumentNullException( nameof( node ) );
        if ( nodeLocation == NodeLocation.InternalOnly && !currentNode.HasChildren )
        {
            return null;
        }

        var movementDirection = nodeLocation == NodeLocation.ExternalOnly ? MovementDirection.Up : MovementDirection.None;
        while ( currentNode != null )
        {
            if ( movementDirection != MovementDirection.Up && currentNode.HasChildren )
            {
                currentNode = searchDirection == SearchDirection.Forwards ? currentNode.FirstChild : currentNode.LastChild;
                movementDirection = MovementDirection.Down;
            }
            else
            {
                var sibling = searchDirection == SearchDirection.Forwards ? currentNode.NextSibling() : currentNode.PreviousSibling();
                if ( sibling is not null )
                {
                    movementDirection = MovementDirection.Side;
                    currentNode = sibling;
                }
                else
                {
                    currentNode = currentNode.Parent;
                    movementDirection = MovementDirection.Up;
                }
            }

            if ( currentNode != node )
            {
                if ( movementDirection != MovementDirection.Up && types.Any( nodeType => currentNode?.GetType() == nodeType ) )
                {
                    return currentNode;
                }
            }
            else if ( nodeLocation == NodeLocation.InternalOnly )
            {
                return null;
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the node's first ancestor of type T, if it has one,
    /// or the next node of type T in the given direction.
    /// </summary>
    /// <typeparam name="T">The expected type of the node.</typeparam>
    /// <param name="node">The node whose next ancestor/sibling is returned.</param>
    /// <param name="searchDirection">Direction to search.</param>
    /// <returns>The ancestor or sibling if it exists, otherwise <code>null</code>.</returns>
    public static T? AncestorOrNext<T>( this OpenXmlElement node, SearchDirection searchDirection )
        where T : OpenXmlElement
    {
        return node.MostRecentAncestor<T>() ?? node.NextNode<T>( searchDirection );
    }

    /// <summary>
    /// Determines if one node is different from another.
    /// This only checks the OuterXml values for the nodes, so should
    /// only be used when XmlNode classes have been copied (new references).
    /// </summary>
    /// <param name="first">This instance.</param>
    /// <param name="second">The other instance.</param>
    /// <returns><code>true</code> if the XmlNodes have differing XML, otherwise <code>false</code>.</returns>
    public static bool IsDifferentFrom( this OpenXmlElement first, OpenXmlElement second )
    {
        return first.OuterXml != second.OuterXml;
    }

    /// <summary>
    /// Replaces the current text node with the specified new element.
    /// </summary>
    /// <param name="node">The original text node to replace.</param>
    /// <param name="newInnerText">String containing the new inner text.</param>
    /// <returns>The new element that replaced the original node.</returns>
    public static W.Text ReplaceTextElement( this OpenXmlElement node, string newInnerText )
    {
        if ( node.Parent == null )
        {
            throw new ArgumentException( $"Parent of supplied {nameof( node )} cannot be null.", nameof( node ) );
        }

        var newElement = new W.Text( newInnerText ) { Space = SpaceProcessingModeValues.Preserve };
        node.Parent.ReplaceChild( newElement, node );
        return newElement;
    }

    /// <summary>
    /// Replaces the current text node with the specified new element.
    /// </summary>
    /// <param name="node">The original text node to replace.</param>
    /// <param name="newInnerText">String containing the new inner text.</param>
    /// <returns>The new element that replaced the original node.</returns>
    public static A.Text ReplaceDrawingTextElement( this OpenXmlElement node, string newInnerText )
    {
        if ( node.Parent == null )
        {
            throw new ArgumentException( $"Parent of supplied {nameof( node )} cannot be null.", nameof( node ) );
        }

        var newElement = new A.Text( newInnerText );
        node.Parent.ReplaceChild( newElement, node );
        return newElement;
    }

    /// <summary>
    /// Gets this node's first instance of one of the supplied types if it is one of them
    /// or one if its ancestors.
    /// </summary>
    /// <param name="node">The node we're starting the search from.</param>
    /// <param name="validNodeTypes">Types which are expected.</param>
    /// <returns>An existing instance of one of the supplied types, if it exists or <code>null</code>.</returns>
    public static OpenXmlElement? MostRecentAncestor( this OpenXmlElement node, Type[] validNodeTypes )
    {
        var currentNode = node;
        while ( currentNode != null )
        {
            if ( validNodeTypes.Any( nodeType => nodeType == currentNode.GetType() ) )
            {
                return currentNode;
            }

            currentNode = currentNode.Parent;
        }

        return null;
    }

    /// <summary>
    /// Gets this node if it is of type T, or else its nearest ancestor of type T.
    /// </summary>
    /// <typeparam name="T">The expected type of the node.</typeparam>
    /// <param name="node">The node we're starting the search from.</param>
    /// <returns>The node or ancestor of type T, if it exists, otherwise <code>null</code>.</returns>
    public static T? MostRecentAncestor<T>( this OpenXmlElement node )
        where T : OpenXmlElement
    {
        return (T?)node.MostRecentAncestor( [typeof( T )] );
    }

    /// <summary>
    /// Gets the node's first descendant of type T, in document order.
    /// </summary>
    /// <typeparam name="T">The expected type of the descendant.</typeparam>
    /// <param name="node">The node whose descendants are searched.</param>
    /// <returns>The first descendant of type T, if it exists, otherwise <code>null</code>.</returns>
    public static T? FirstDescendant<T>( this OpenXmlElement node )
        where T : OpenXmlElement
    {
        return node.Descendants<T>().FirstOrDefault();
    }

    /// <summary>
    /// Recursively searches a node children for the given text and replaces it in the outputs.
    /// </summary>
    /// <param name="node">OpenXml XmlNode to search, typically the output document body.</param>
    /// <param name="find">String in the document to replace.</param>
    /// <param name="replaceWith">String to replace the find text with.</param>
    public static void RecurseSearchReplace( this OpenXmlElement node, string find, string replaceWith )
    {
        if ( node is W.Text textNode )
        {
            if ( !node.InnerText.Contains( find ) )
            {
                return;
            }

            var originalTextValue = node.InnerText;
            var newTextValue = originalTextValue.Replace( find, replaceWith );

            ReplaceWordTextNode( textNode, newTextValue );
        }
        else
        {
            if ( node.HasChildren )
            {
                var childNodes = node.ChildElements.ToList();
                foreach ( var childNode in childNodes )
                {
                    RecurseSearchReplace( childNode, find, replaceWith );
                }
            }
        }
    }

    /// <summary>
    /// OpenXmlElements like hyperlinks that are added to merge text into can make
    /// subsequent replacements difficult as the text is no longer a continuous string.
    /// This reduces the number of runs and makes further replacements more reliable.
    /// </summary>
    public static void Compact( this OpenXmlElement node )
    {
        foreach ( var run in node.Descendants<W.Run>().ToList() )
        {
            CombineAdjacentTexts( run );
        }
    }

    private static void CombineAdjacentTexts( this W.Run run )
    {
        W.Text? allTextForRunElement = null;

        foreach ( var child in run.ChildElements.ToList() )
        {
            if ( child is not W.Text textElement )
            {
                allTextForRunElement = null;
                continue;
            }

            if ( allTextForRunElement == null )
            {
                allTextForRunElement = new W.Text( textElement.Text ) { Space = SpaceProcessingModeValues.Preserve };
                run.ReplaceChild( allTextForRunElement, textElement );
                continue;
            }

            allTextForRunElement.Text += textElement.Text;
            textElement.Remove();
        }
    }

    /// <summary>
    /// Used to change formatting of tablecells which are added at runtime.
    /// </summary>
    public static void SetColors( this W.TableCell cell, Color? textColor, Color? backgroundColor )
    {
        if ( !textColor.HasValue && !backgroundColor.HasValue )
        {
            return;
        }

        cell.PrependChild( new W.TableCellProperties(
            new W.Shading
            {
                Color = textColor == null ? "auto" : textColor.Value.ToHex().Substring( 1 ),
                Fill = backgroundColor == null ? "auto" : backgroundColor.Value.ToHex().Substring( 1 ),
                Val = W.ShadingPatternValues.Clear
            }
        ) );

        if ( textColor.HasValue )
        {
            foreach ( var run in cell.Descendants<W.Run>() )
            {
                ( run.RunProperties ??= new W.RunProperties() ).Color = new W.Color { Val = textColor.Value.ToHexNoHash() };
            }
        }
    }

    /// <summary>
    /// Used to get Rgb color model such as text color of tablecell wit runs
    /// </summary>
    
    public static A.RgbColorModelHex ToRgbColorModelHex( this Color color )
    {
        return new A.RgbColorModelHex { Val = color.ToHex().Replace( "#", "" ) };
    }
    
    /// <summary>
    /// Used to change convert color to hex string for OpenXml
    /// </summary>
    public static string ToRgbColorModelHexString( this Color color )
    {
        return color.ToHex().Replace( "#", "" );
    }
    
    private static void ReplaceWordTextNode( this OpenXmlElement element, string newInnerText )
    {
        if ( element.Parent == null )
        {
            throw new ArgumentException( "Parent of supplied node cannot be null.", nameof( element ) );
        }

        var newElement = new W.Text( newInnerText ) { Space = SpaceProcessingModeValues.Preserve };
        element.Parent.ReplaceChild( newElement, element );
    }

    public static bool IsText( this OpenXmlElement? element )
    {
        return element is W.Text or A.Text;
    }

    /// <summary>
    /// Get first occurance of Xml node for the provided Function
    /// in current node or it's ancestor.
    /// </summary>
    /// <param name="xmlNode">XmlNode from which to find for node</param>
    /// <param name="func">Function to apply to input pararameter XmlNode in order to find XmlNode.</param>
    public static XmlNode? FirstOrDefaultAncestor( this XmlNode xmlNode, Func<XmlNode, bool> func )
    {
        if ( xmlNode.ParentNode is null )
        {
            return null;
        }

        //if current node satisfies the function then return the function, 
        //else pass the parent node as input parameter to determine the graphicframe node
        return func( xmlNode ) ? xmlNode : xmlNode.ParentNode.FirstOrDefaultAncestor( func );
    }
    
    public static List<XmlNode> Descendents( this XmlNode xmlNode, Func<XmlNode, bool> func )
    {
        var descendentsAtSameLevel = xmlNode.ChildNodes.Cast<XmlNode>().Where( func ).ToList();
        var descendentsAtLowerLevel = xmlNode.ChildNodes.Cast<XmlNode>()
            .SelectMany( childNode => childNode.Descendents( func ) ).ToList();

        var allDescendentsBelongingToCurrentNode = descendentsAtSameLevel.Concat( descendentsAtLowerLevel );

        return allDescendentsBelongingToCurrentNode.ToList();
    }
    
    public static void RemoveAttributes( this XmlNode xmlNode, Func<XmlAttribute, bool> func )
    {
        if ( xmlNode.Attributes is null )
        {
            return;
        }

        foreach ( var xmlAttribute in xmlNode.Attributes.Cast<XmlAttribute>().Where( func ).ToList() ??
                                      new List<XmlAttribute>() )
        {
            xmlNode.Attributes.Remove( xmlAttribute );
        }
    }

    private enum MovementDirection
    {
        Down = 0,
        Side = 1,
        Up = 2,
        None = 3,
    }

    public enum SearchDirection
    {
        Forwards = 0,
        Backwards = 1,
    }
}
