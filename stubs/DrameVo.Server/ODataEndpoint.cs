// Stand-in for the DrameVo API server (not part of this repository): the /odata routes over EntityStore and ContentLibrary.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using DrameVo.Api.Shared;
using Microsoft.AspNetCore.SignalR;

namespace DrameVo.Server;

internal static partial class ODataEndpoint
{
    private const string AgentRequestsEntitySetName = "AgentRequests";
    private const string FilesEntitySetName = "files";

    public static async Task<IResult> HandleAsync(
        HttpContext context,
        EntityStore entityStore,
        ContentLibrary contentLibrary,
        IHubContext<NotificationHub, IDrameVoSignalRClient> hubContext)
    {
        context.Request.Path.StartsWithSegments("/odata", out var resourcePath);
        var match = ResourcePathRegex().Match(resourcePath.Value?.TrimStart('/') ?? string.Empty);
        if (!match.Success)
        {
            return NotServed(context);
        }

        var entitySetName = match.Groups["set"].Value;
        var literalKey = match.Groups["key"].Success ? Unquote(Uri.UnescapeDataString(match.Groups["key"].Value)) : null;
        var key = literalKey is null ? null : EntityStore.NormalizeKey(literalKey);
        var segment = match.Groups["segment"].Success ? match.Groups["segment"].Value : null;
        var method = context.Request.Method;

        if (string.Equals(entitySetName, FilesEntitySetName, StringComparison.OrdinalIgnoreCase))
        {
            return (method, segment) switch
            {
                ("GET", null) => contentLibrary.List(literalKey),
                ("GET", "$value") when literalKey is not null => contentLibrary.Download(literalKey, context.Request.Query["fileType"]),
                _ => NotServed(context)
            };
        }

        switch (method, key is null, segment)
        {
            case ("GET", true, null):
                {
                    if (!TryGetPredicate(context.Request.Query["$filter"], out var predicate))
                    {
                        return Error(StatusCodes.Status400BadRequest, "The stand-in DrameVo API server only takes $filter as eq comparisons joined by and.");
                    }

                    var (page, totalCount) = entityStore.Query(entitySetName, predicate, GetLong(context, "$skip"), GetLong(context, "$top"));
                    var result = new JsonObject();
                    if (string.Equals(context.Request.Query["$count"], "true", StringComparison.OrdinalIgnoreCase))
                    {
                        result["@odata.count"] = totalCount;
                    }

                    result["value"] = new JsonArray([.. page]);
                    return Json(StatusCodes.Status200OK, result);
                }
            case ("GET", true, "$count"):
                {
                    if (!TryGetPredicate(context.Request.Query["$filter"], out var predicate))
                    {
                        return Error(StatusCodes.Status400BadRequest, "The stand-in DrameVo API server only takes $filter as eq comparisons joined by and.");
                    }

                    return Results.Text(entityStore.Query(entitySetName, predicate, null, 0).TotalCount.ToString(CultureInfo.InvariantCulture));
                }
            case ("GET", false, null):
                {
                    var entity = entityStore.Get(entitySetName, key!);
                    return entity is null ? Results.NotFound() : Json(StatusCodes.Status200OK, entity);
                }
            case ("POST", true, null):
                {
                    if (await DrameVoServer.ReadJsonObjectAsync(context.Request) is not { } newEntity)
                    {
                        return Error(StatusCodes.Status400BadRequest, "The body must be a JSON object.");
                    }

                    var entity = entityStore.Create(entitySetName, newEntity);
                    if (entity is null)
                    {
                        return Error(StatusCodes.Status409Conflict, $"{entitySetName}({EntityStore.GetKey(newEntity)}) already exists.");
                    }

                    if (string.Equals(entitySetName, AgentRequestsEntitySetName, StringComparison.OrdinalIgnoreCase))
                    {
                        await NotificationHub.NotifyAsync(hubContext, NotificationSubject.AgentRequest, NotificationType.Create, EntityStore.GetKey(entity));
                    }

                    return Json(StatusCodes.Status201Created, entity);
                }
            case ("PATCH", false, null):
                {
                    if (await DrameVoServer.ReadJsonObjectAsync(context.Request) is not { } patch)
                    {
                        return Error(StatusCodes.Status400BadRequest, "The body must be a JSON object.");
                    }

                    var entity = entityStore.Update(entitySetName, key!, patch);
                    if (entity is null)
                    {
                        return Results.NotFound();
                    }

                    if (string.Equals(entitySetName, AgentRequestsEntitySetName, StringComparison.OrdinalIgnoreCase))
                    {
                        await NotificationHub.NotifyAsync(hubContext, NotificationSubject.AgentRequest, NotificationType.AgentResponse, key!);
                    }

                    return Json(StatusCodes.Status200OK, entity);
                }
            case ("DELETE", false, null):
                return entityStore.Delete(entitySetName, key!) ? Results.NoContent() : Results.NotFound();
            default:
                return NotServed(context);
        }
    }

    /// <summary>
    /// A key or a literal of $filter as text: 'quoted' strings unquoted, the rest as it is.
    /// </summary>
    private static string Unquote(string literal)
        => literal.Length >= 2 && literal[0] == '\'' && literal[^1] == '\'' ? literal[1..^1].Replace("''", "'") : literal;

    /// <summary>
    /// Reads $filter in the form the client sends for equality: Name eq 'text' and Id eq 5 and ...
    /// </summary>
    private static bool TryGetPredicate(string? filter, out Func<JsonObject, bool> predicate)
    {
        predicate = _ => true;
        if (string.IsNullOrWhiteSpace(filter))
        {
            return true;
        }

        var comparisons = new List<(string Property, string Literal)>();
        foreach (var part in SplitOnAnd(filter))
        {
            var comparison = ComparisonRegex().Match(part);
            if (!comparison.Success)
            {
                return false;
            }

            comparisons.Add((comparison.Groups["property"].Value, comparison.Groups["literal"].Value));
        }

        predicate = entity => comparisons.All(comparison => IsEqual(entity[comparison.Property], comparison.Literal));
        return true;
    }

    private static bool IsEqual(JsonNode? value, string literal) => value switch
    {
        null => literal == "null",
        JsonValue text when text.GetValueKind() == JsonValueKind.String => (literal.StartsWith('\'') || Guid.TryParse(literal, out _))
            && EntityStore.NormalizeKey(text.GetValue<string>()) == EntityStore.NormalizeKey(Unquote(literal)),
        JsonValue number when number.GetValueKind() == JsonValueKind.Number => decimal.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out var literalNumber)
            && number.GetValue<decimal>() == literalNumber,
        JsonValue boolean when boolean.GetValueKind() is JsonValueKind.True or JsonValueKind.False => string.Equals(boolean.ToJsonString(), literal, StringComparison.OrdinalIgnoreCase),
        _ => false
    };

    private static IEnumerable<string> SplitOnAnd(string filter)
    {
        var start = 0;
        var inQuotes = false;
        for (var index = 0; index < filter.Length; index++)
        {
            if (filter[index] == '\'')
            {
                inQuotes = !inQuotes;
            }
            else if (!inQuotes && string.Compare(filter, index, " and ", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
            {
                yield return filter[start..index];
                start = index + 5;
                index += 4;
            }
        }

        yield return filter[start..];
    }

    private static long? GetLong(HttpContext context, string name)
        => long.TryParse(context.Request.Query[name], NumberStyles.None, CultureInfo.InvariantCulture, out var value) ? value : null;

    private static IResult Json(int statusCode, JsonNode node) => Results.Content(node.ToJsonString(), "application/json", statusCode: statusCode);

    private static IResult Error(int statusCode, string message)
        => Json(statusCode, new JsonObject { ["error"] = new JsonObject { ["code"] = statusCode.ToString(CultureInfo.InvariantCulture), ["message"] = message } });

    private static IResult NotServed(HttpContext context)
        => Error(StatusCodes.Status404NotFound, $"The stand-in DrameVo API server does not serve {context.Request.Method} {context.Request.Path}.");

    [GeneratedRegex(@"^(?<set>[A-Za-z_][A-Za-z0-9_]*)(?:\((?<key>'(?:[^']|'')*'|[^)]*)\))?(?:/(?<segment>.+))?$")]
    private static partial Regex ResourcePathRegex();

    [GeneratedRegex(@"^\s*\(*\s*(?<property>[A-Za-z_][A-Za-z0-9_]*)\s+eq\s+(?<literal>'(?:[^']|'')*'|[^\s()]+)\s*\)*\s*$", RegexOptions.IgnoreCase)]
    private static partial Regex ComparisonRegex();
}
