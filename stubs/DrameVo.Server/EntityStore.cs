// Stand-in for the DrameVo API server (not part of this repository): every OData entity set, held in memory as JSON.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DrameVo.Server;

internal class EntityStore
{
    private static readonly JsonNodeOptions _jsonNodeOptions = new() { PropertyNameCaseInsensitive = true };
    private readonly Lock _lock = new();
    private readonly Dictionary<string, List<JsonObject>> _entitySets = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Adds the entity, giving it the next int key when its Id is missing or 0 and a new Guid when its Id is the empty Guid.
    /// Returns null when an entity with its key is already there.
    /// </summary>
    public JsonObject? Create(string entitySetName, JsonObject entity)
    {
        lock (_lock)
        {
            var entities = GetEntitySet(entitySetName);
            var key = GetKey(entity);
            if (entity["Id"] is null || key == "0")
            {
                entity["Id"] = entities.Select(existing => existing["Id"]?.GetValueKind() == JsonValueKind.Number ? existing["Id"]!.GetValue<long>() : 0).DefaultIfEmpty().Max() + 1;
            }
            else if (key == Guid.Empty.ToString())
            {
                entity["Id"] = Guid.NewGuid();
            }
            else if (entities.Any(existing => GetKey(existing) == key))
            {
                return null;
            }

            var stored = Copy(entity);
            entities.Add(stored);
            return Copy(stored);
        }
    }

    public JsonObject? Get(string entitySetName, string key)
    {
        lock (_lock)
        {
            var entity = Find(entitySetName, key);
            return entity is null ? null : Copy(entity);
        }
    }

    /// <summary>
    /// The entities that match, in the order they were created: the page from skip (up to top of them) and how many match in all.
    /// </summary>
    public (List<JsonObject> Page, int TotalCount) Query(string entitySetName, Func<JsonObject, bool> predicate, long? skip, long? top)
    {
        lock (_lock)
        {
            var matches = GetEntitySet(entitySetName).Where(predicate).ToList();
            var page = matches.Skip((int)Math.Min(skip ?? 0, int.MaxValue)).Take((int)Math.Min(top ?? int.MaxValue, int.MaxValue)).Select(Copy).ToList();
            return (page, matches.Count);
        }
    }

    /// <summary>
    /// Sets the fields of the patch on the entity (all but its key) and returns the entity, or null when no entity has the key.
    /// </summary>
    public JsonObject? Update(string entitySetName, string key, JsonObject patch)
    {
        lock (_lock)
        {
            var entity = Find(entitySetName, key);
            if (entity is null)
            {
                return null;
            }

            foreach (var (name, value) in patch)
            {
                if (!string.Equals(name, "Id", StringComparison.OrdinalIgnoreCase))
                {
                    entity[name] = value?.DeepClone();
                }
            }

            return Copy(entity);
        }
    }

    public bool Delete(string entitySetName, string key)
    {
        lock (_lock)
        {
            var entity = Find(entitySetName, key);
            return entity is not null && GetEntitySet(entitySetName).Remove(entity);
        }
    }

    /// <summary>
    /// The key as text: a Guid in its lower-case "D" form, a number or a string as it is.
    /// </summary>
    public static string NormalizeKey(string key) => Guid.TryParse(key, out var guid) ? guid.ToString() : key;

    public static string GetKey(JsonObject entity) => entity["Id"] switch
    {
        null => string.Empty,
        JsonValue value when value.GetValueKind() == JsonValueKind.String => NormalizeKey(value.GetValue<string>()),
        var value => value.ToJsonString()
    };

    private JsonObject? Find(string entitySetName, string key) => GetEntitySet(entitySetName).Find(entity => GetKey(entity) == key);

    private List<JsonObject> GetEntitySet(string entitySetName)
    {
        if (!_entitySets.TryGetValue(entitySetName, out var entities))
        {
            _entitySets[entitySetName] = entities = [];
        }

        return entities;
    }

    private static JsonObject Copy(JsonObject entity) => (JsonObject)JsonNode.Parse(entity.ToJsonString(), _jsonNodeOptions)!;
}
