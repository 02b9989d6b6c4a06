/*
 * Groups BulletSpec entries under one list type; Bullets has no setter, so callers add to the
 * existing list.
 */
using System.Collections.Generic;
using DrameVo.Data.Enums;

namespace DrameVo.Data
{
    public class BulletedListSpec
    {
        public BulletListType Type { get; set; }
        public List<BulletSpec> Bullets { get; } = new List<BulletSpec>();
    }
}
