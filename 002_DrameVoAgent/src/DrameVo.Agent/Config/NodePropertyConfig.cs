/*
 * A node property taken from configuration, with its type and value held as strings; the base is
 * always given String.
 */
using DrameVo.Data;
using System;

namespace DrameVo.Agent.Config
{
    public class NodePropertyConfig : NodePropertyBase
    {
        public NodePropertyConfig() : base(typeof(String))
        {
        }

        public required string Type { get; init; }

        public required string Value { get; init; }
    }
}
