using DrameVo.Data;
using System.Collections.Concurrent;
using System.Reflection;

namespace DrameVo.Api.Extensions;

public static class DateTimeFixer
{
    /// <summary>
    /// One list per closed type, so reflection over the properties runs once per type.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, List<PropertyInfo>> _typeDateTimePropertiesCache = new();

    //  Because .NET dates are inherently messed up and DateTime.MinValue cannot be represented by the client-server communication libraries.
    //  this routine fixes all properties that are DateTimes and have a value of DateTime.MinValue to be DateTime.MinValue.ToUniversalTime() 
    public static T FixMinValueDateTimeProperties<T>(this T entity)
    {
        // Uses the static type T, not the runtime type, so properties that exist only on a derived
        // runtime type are not fixed.
        var type = typeof(T);
        // Check-then-set is not atomic; two threads may both build the list, and the later write
        // wins with the same contents.
        var dateTimeProperties = _typeDateTimePropertiesCache.TryGetValue(type, out List<PropertyInfo>? propertyInfos)
            ? propertyInfos
            : _typeDateTimePropertiesCache[type] = [.. type.GetProperties().Where(property => property.PropertyType.GetNonNullableType() == typeof(DateTime))];

        foreach (var dateTimeProperty in dateTimeProperties.Where(property =>
                     property.GetValue(entity)?.Equals(DateTime.MinValue) == true))
        {
            dateTimeProperty.SetValue(entity, DateTime.MinValue.ToUniversalTime());
        }

        return entity;
    }
}
