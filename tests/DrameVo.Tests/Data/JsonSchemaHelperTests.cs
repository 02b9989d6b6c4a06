/*
 * Checks that GenerateJsonSchemaString describes Feature as an object, leaves out its JSON-ignored
 * properties, maps integers to "integer", and lists enum values by name.
 */
using System.Text.Json;
using DrameVo.Data.Helpers;
using DrameVo.Data.Models;

namespace DrameVo.Tests.Data;

public class JsonSchemaHelperTests
{
    [Fact]
    public void GenerateJsonSchemaString_DescribesTheModelWithoutItsJsonIgnoredProperties()
    {
        using var schema = JsonDocument.Parse(JsonSchemaHelper.GenerateJsonSchemaString(typeof(Feature)));
        var properties = schema.RootElement.GetProperty("properties");

        Assert.Equal("object", schema.RootElement.GetProperty("type").GetString());
        // Order() makes the check independent of the order in which the schema lists its
        // properties.
        Assert.Equal(["Count", "ErrorLimit", "FeatureType", "WarningLimit"], properties.EnumerateObject().Select(property => property.Name).Order());
        Assert.Equal("integer", properties.GetProperty("ErrorLimit").GetProperty("type").GetString());
        // The enum is listed by member names, not by numbers.
        Assert.Contains("AwsResources", properties.GetProperty("FeatureType").GetProperty("enum").EnumerateArray().Select(name => name.GetString()));
    }
}
