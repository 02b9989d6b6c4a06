/*
 * Describes one bullet: its level, its list type and its text.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data
{
    public class BulletSpec
    {
        public BulletLevel Level { get; set; }
        public BulletListType Type { get; set; }
        public string Text { get; set; } = string.Empty;
    }
}
