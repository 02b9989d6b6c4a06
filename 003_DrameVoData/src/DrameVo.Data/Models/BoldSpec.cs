/*
 * Holds a single text value, empty by default, for bold content.
 */
namespace DrameVo.Data
{
    public class BoldSpec
    {
        public string Text { get; set; } = string.Empty;
    }
}
