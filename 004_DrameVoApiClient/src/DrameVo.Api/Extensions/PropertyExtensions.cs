/*
 * For Nullable<T> this returns T, so int? gives int; any other type is returned unchanged.
 */
namespace DrameVo.Api.Extensions;

public static class PropertyExtensions
{
    public static Type GetNonNullableType(this Type type) => Nullable.GetUnderlyingType(type) ?? type;
}
