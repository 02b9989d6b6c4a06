using System;

namespace DrameVo.Data;

/// <summary>
/// Marks a field that is available still.
/// </summary>
/// <seealso cref="Attribute" />
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public sealed class AvailableAttribute : Attribute
{
}
