/*
 * Checks that NCalcEvaluateRequest variable values survive a System.Text.Json round trip with
 * their runtime types restored. There is one value of each kind: string, whole number, fraction,
 * bool, list, nested dictionary and null. The exact type of each is asserted after reading back,
 * so 42 must return as long, 1.5 as double, arrays as List<object?> and objects as
 * Dictionary<string, object?>.
 */
using System.Text.Json;
using DrameVo.Api.Shared.NCalc;

namespace DrameVo.Tests.ApiShared;

public class NCalcVariableValueConverterTests
{
    [Fact]
    public void EvaluateRequest_RoundTripsEachKindOfVariableValue()
    {
        var request = new NCalcEvaluateRequest
        {
            Expression = "[a] + [b]",
            Variables =
            [
                new() { Name = "text", Value = "hello" },
                new() { Name = "whole", Value = 42L },
                new() { Name = "fraction", Value = 1.5 },
                new() { Name = "flag", Value = true },
                new() { Name = "list", Value = new List<object?> { 1L, "two", null } },
                new() { Name = "map", Value = new Dictionary<string, object?> { ["x"] = false, ["y"] = new List<object?> { 3L } } },
                new() { Name = "nothing", Value = null },
            ]
        };

        // No serializer options are passed, so any conversion of the values has to be attached to
        // the types themselves.
        var json = JsonSerializer.Serialize(request);
        var back = JsonSerializer.Deserialize<NCalcEvaluateRequest>(json)!;
        var values = back.Variables.ToDictionary(v => v.Name, v => v.Value);

        Assert.Equal("hello", Assert.IsType<string>(values["text"]));
        Assert.Equal(42L, Assert.IsType<long>(values["whole"]));
        Assert.Equal(1.5, Assert.IsType<double>(values["fraction"]));
        Assert.True(Assert.IsType<bool>(values["flag"]));
        Assert.Equal([1L, "two", null], Assert.IsType<List<object?>>(values["list"]));
        // The map's values are converted the same way, including the list nested inside it.
        var map = Assert.IsType<Dictionary<string, object?>>(values["map"]);
        Assert.False(Assert.IsType<bool>(map["x"]));
        Assert.Equal([3L], Assert.IsType<List<object?>>(map["y"]));
        Assert.Null(values["nothing"]);
    }
}
