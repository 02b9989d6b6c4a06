/*
 * Reports whether a type implements interface T, compared by exact type equality.
 */
using System;
using System.Linq;

namespace DrameVo.Data.Extensions;

public static class InterfaceExtensions
{
    public static bool HasInterface<T>(this Type type)
    {
        return type.GetInterfaces().Any(i => i == typeof(T));
    }
}
