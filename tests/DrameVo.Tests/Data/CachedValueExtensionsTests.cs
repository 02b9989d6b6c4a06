/*
 * Checks CachedValue's typed storage: SetTypedValue records a value type and a JSON string, and
 * GetTypedValue parses them back. One CachedValue is reused, so each set replaces the previous
 * type and value.
 */
using DrameVo.Data;
using DrameVo.Data.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrameVo.Tests.Data;

public class CachedValueExtensionsTests
{
    [Fact]
    public void SetTypedValue_StoresTheTypeAndGetTypedValueGivesTheValueBack()
    {
        var cachedValue = new CachedValue();

        cachedValue.SetTypedValue(42);
        // An int goes in as 42 and is read back as a long.
        Assert.Equal((CachedValueType.Integer, "42", 42L), (cachedValue.ValueType, cachedValue.Value, cachedValue.GetTypedValue()));

        cachedValue.SetTypedValue(new List<int> { 1, 2 });
        Assert.Equal((CachedValueType.JArray, "[1,2]"), (cachedValue.ValueType, cachedValue.Value));
        // Lists are stored as JArray and read back as a JArray, not as the original List<int>.
        Assert.Equal([1, 2], ((JArray)cachedValue.GetTypedValue()).Select(item => (int)item));

        cachedValue.SetTypedValue(new Dictionary<string, int> { ["a"] = 1 });
        Assert.Equal((CachedValueType.JObject, "{\"a\":1}"), (cachedValue.ValueType, cachedValue.Value));

        // Setting null makes GetTypedValue return null.
        cachedValue.SetTypedValue(null);
        Assert.Null(cachedValue.GetTypedValue());
    }

    [Fact]
    public void ParseAs_AValueThatIsNotOfTheType_ThrowsFormatException()
    {
        // ParseAs signals a mismatch with FormatException. For JSON types, the test expects the
        // JSON reader's exception as its inner exception, while CanParseAs only returns false.
        Assert.Throws<FormatException>(() => CachedValueExtensions.ParseAs("forty-two", CachedValueType.Integer));
        var exception = Assert.Throws<FormatException>(() => CachedValueExtensions.ParseAs("{not json", CachedValueType.JObject));
        Assert.IsType<JsonReaderException>(exception.InnerException);
        Assert.False("forty-two".CanParseAs(CachedValueType.Double));
    }
}
