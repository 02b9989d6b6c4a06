/*
 * Marks a position as a node plus a character offset inside it, for HTML nodes, Open XML elements
 * or any other type. Instances are immutable, so the Clone methods return new positions rather
 * than changing this one.
 */
using HtmlAgilityPack;
using DocumentFormat.OpenXml;

namespace DrameVo.Data;

public class NodeAndOffset<T>(T node, int offset = 0)
{
    public T Node { get; } = node;

    public int Offset { get; } = offset;

    /// <summary>
    /// Compares only node identity, ignoring offsets, and treats two null nodes as the same node.
    /// </summary>
    public bool IsInSameNodeAs(NodeAndOffset<T> iNodeAndOffset)
    {
        return (Node is null && iNodeAndOffset.Node is null) || ReferenceEquals(Node, iNodeAndOffset.Node);
    }

    public NodeAndOffset<T> Clone()
    {
        return new NodeAndOffset<T>(Node, Offset);
    }

    public NodeAndOffset<T> CloneWithNewOffset(int offset)
    {
        return new NodeAndOffset<T>(Node, offset);
    }

    public override bool Equals(object? obj)
    {
        return obj is NodeAndOffset<T> other && ReferenceEquals(Node, other.Node) && Offset == other.Offset;
    }

    protected bool Equals(NodeAndOffset<T> other)
    {
        return EqualityComparer<T>.Default.Equals(Node, other.Node) && Offset == other.Offset;
    }

    public override int GetHashCode()
    {
        return EqualityComparer<T>.Default.GetHashCode(Node) * 397 ^ Offset;
    }

    public override string ToString()
    {
        // For HTML and Open XML nodes, shows the inner text split at Offset with a marker. For
        // example, "abc" at offset 1 prints as "a|<1>|bc". Any other node prints as node|offset.
        switch (Node)
        {
            case HtmlNode htmlNode:
                return $"{htmlNode.InnerText.Substring(0, Offset)}|<{Offset}>|{htmlNode.InnerText.Substring(Offset)}";

            case OpenXmlElement openXmlElement:
                return $"{openXmlElement.InnerText.Substring(0, Offset)}|<{Offset}>|{openXmlElement.InnerText.Substring(Offset)}";

            default:
                return $"{Node}|{Offset}";
        }
    }
}
