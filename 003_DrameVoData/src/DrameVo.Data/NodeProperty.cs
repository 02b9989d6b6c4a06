/*
 * Describes a typed node property with unit, description and inheritance settings. The generic
 * subclass passes typeof(T) to the base, so TypeName holds the CLR type name, such as "Int32" for
 * int. Value cannot change after creation.
 */
namespace DrameVo.Data;

public abstract class NodePropertyBase(Type t)
{
    public string TypeName { get; init; } = t.Name;

    public required NodePropertyInheritanceType Inheritance { get; init; }

    public required string InheritanceChildType { get; init; }

    public required string Unit { get; set; }

    public required string Description { get; set; }
}

public class NodeProperty<T> : NodePropertyBase
{
    public NodeProperty() : base(typeof(T))
    {
    }

    /// <summary>
    ///     The value of the property
    /// </summary>
    public required T Value { get; init; }
}
