/*
 * Keeps a list of ChainLink entries, each recording one step's type, name, result, duration in
 * milliseconds and UTC start time, alongside a NextChainId value.
 */
using System;
using System.Collections.Generic;
using DrameVo.Data.Enums;

namespace DrameVo.Data
{
    public class ChainDetails
    {
        public List<ChainLink> ChainLinks { get; set; } = new List<ChainLink>();
        public int NextChainId { get; set; }
    }

    public class ChainLink
    {
        public int Id { get; set; }
        public ChainType Type { get; set; }
        public string Name { get; set; } = string.Empty;
        public ExecutionResult Result { get; set; }
        public int DurationMs { get; set; }
        public DateTime StartDateTimeUtc { get; set; }
    }
}
