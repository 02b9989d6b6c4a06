/*
 * MonitorMagic settings with defaults: an empty property map, a NodeTypes folder, a SQLite
 * database file nodes.db, a Mibs folder, and an optional file-name regex.
 */
using System.Collections.Generic;

namespace DrameVo.Agent.Config
{
    public class MonitorMagicConfiguration
    {
        public IReadOnlyDictionary<string, NodePropertyConfig> Properties { get; init; } = new Dictionary<string, NodePropertyConfig>();

        public string NodeTypesSourceFolder { get; init; } = "NodeTypes";

        public string SqlLiteConnectionString { get; init; } = "Data Source=nodes.db";

        public string MibsFolder { get; init; } = "Mibs";

        public string? MibFileNameRegex { get; init; }
    }
}
