/*
 * Holds one Newtonsoft.Json settings object that writes dates as "yyyy-MM-dd HH:mm:ss", with no
 * fraction or offset, and treats DateTime values as UTC.
 */
using Newtonsoft.Json;

namespace DrameVo.Data.Helpers;

public static class SerializationHelper
{
    /// <summary>
    /// Every caller gets this same instance, so changing one of its members changes the output for
    /// all of them.
    /// </summary>
    public static JsonSerializerSettings JsonSerializerSettings { get; } = new()
                                                                           {
                                                                               DateFormatString = "yyyy-MM-dd HH:mm:ss",
                                                                               DateTimeZoneHandling = DateTimeZoneHandling.Utc
                                                                           };
}
