using System.Drawing;
using System.Globalization;

namespace DrameVo.Data.Extensions
{
    /// <summary>
    /// Provides extension methods for converting <see cref="Color"/> values
    /// into different display formats.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// Converts the specified <see cref="Color"/> to an HTML RGB hex string
        /// in the form <c>#RRGGBB</c>.
        /// </summary>
        /// <param name="color">The <see cref="Color"/> to convert.</param>
        /// <returns>
        /// A hexadecimal RGB color string prefixed with a <c>#</c> character,
        /// where each color component is represented by two hexadecimal digits.
        /// </returns>
        /// <remarks>
        /// This method uses <c>ToString("X2")</c> for each RGB component to ensure
        /// that single-digit hex values are zero-padded. Alpha (transparency) is
        /// intentionally excluded and defaults to fully opaque.
        /// </remarks>
        public static string ToHex(this Color color) => $"#{color.R:X2}{color.G:X2}{color.B:X2}";

        /// <summary>
        /// Converts the specified <see cref="Color"/> to an HTML-style hex string
        /// in the form <c>#RRGGBBAA</c>.
        /// </summary>
        /// <param name="color">The <see cref="Color"/> to convert.</param>
        /// <returns>
        /// A hexadecimal RGBA color string prefixed with a <c>#</c> character,
        /// where each color component is represented by two hexadecimal digits.
        /// </returns>
        public static string ToHexWithAlpha(this Color color) => $"#{color.R:X2}{color.G:X2}{color.B:X2}{color.A:X2}";

        /// <summary>
        /// Converts the specified <see cref="Color"/> to a hexadecimal RGB string
        /// without a leading <c>#</c> character.
        /// </summary>
        /// <param name="color">The <see cref="Color"/> to convert.</param>
        /// <returns>
        /// A hexadecimal color string in the form <c>RRGGBB</c>,
        /// where each color component is represented by two hexadecimal digits.
        /// </returns>
        public static string ToHexNoHash(this Color color) => $"{color.R:X2}{color.G:X2}{color.B:X2}";

        /// <summary>
        /// Creates a <see cref="Color"/> instance
        /// from text input. Supports both color names and hexadecimal formats.
        /// </summary>
        /// <param name="text">
        /// The input text representing a color. Supported formats include:
        /// <list type="bullet">
        /// <item><description>Color name (e.g., <c>black</c>, <c>red</c>)</description></item>
        /// <item><description>Hexadecimal RGB (e.g., <c>#RRGGBB</c>)</description></item>
        /// <item><description>Hexadecimal ARGB (e.g., <c>#AARRGGBB</c>)</description></item>
        /// </list>
        /// </param>
        /// <returns>
        /// A <see cref="Color"/> defined by the input text, or <c>null</c> when
        /// <paramref name="text"/> is <c>null</c>.
        /// </returns>
        /// <exception cref="FormatException">
        /// Thrown when the text cannot be parsed as a valid color name or hex value.
        /// </exception>
        public static Color? FromText(this string? text)
        {
            if (text == null) return null;

            // "auto" is treated as black. Black is handled here because its RGB is 0,0,0, which
            // the next check would take as "not a name".
            var isAutoBlack = new[] { "BLACK", "AUTO" }.Contains(text.ToUpperInvariant());
            if (isAutoBlack) return Color.FromName("black");

            var fromName = Color.FromName(text);
            // Color.FromName returns zero components for an unknown name, so all-zero RGB means
            // the text was not a known name.
            if (fromName.R != 0 || fromName.G != 0 || fromName.B != 0) return fromName;

            try
            {
                // Exactly 8 hex digits are read as AARRGGBB. Any other length gets "FF" prepended
                // and becomes opaque, e.g. "#336699" gives 0xFF336699. Hex parsing fills all 32
                // bits, so values above 0x7FFFFFFF become negative ints, which FromArgb accepts.
                return (text.Replace("#", string.Empty, StringComparison.Ordinal).Length == 8) ?
                    Color.FromArgb(int.Parse(text.Replace("#", string.Empty, StringComparison.Ordinal), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)) :
                    Color.FromArgb(int.Parse("FF" + text.Replace("#", string.Empty, StringComparison.Ordinal), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
            }
            catch
            {
                // Any parse failure, including overflow, is reported as FormatException naming the
                // input.
                throw new FormatException("Not a valid text or hex color: " + text);
            }
        }

        /// <summary>
        /// Tries to parse a textual color value into a <see cref="Color"/> instance using
        /// .NET color formats (named colors and hexadecimal color codes) that are supported
        /// by <see cref="ColorTranslator"/>.
        /// </summary>
        /// <param name="text">The input text representing a color. Supported examples include named colors like "Red" as well as hex codes like "#FF0000", "#F00", or "FF0000".</param>
        /// <param name="color">When this method returns, contains the parsed <see cref="Color"/> if the conversion succeeded; otherwise, the default value of <see cref="Color"/>.</param>
        /// <returns> True if <paramref name="text"/> could be successfully parsed as a supported color; otherwise, false.</returns>
        /// <remarks>
        /// This method first attempts to interpret the text as a hexadecimal color code and
        /// falls back to named-color lookup when the text is not a hex value. Named colors are
        /// resolved using <see cref="Color.FromName(string)"/>.
        /// </remarks>
        /// <seealso cref="Color.FromName(string)"/>
        /// <seealso cref="ColorTranslator.FromHtml(string)"/>
        public static bool TryParseSupported(this string? text, out Color color)
        {
            // Blank input yields false with the default, empty Color.
            if (string.IsNullOrWhiteSpace(text))
            {
                color = default;
                return false;
            }

            // ColorTranslator.FromHtml handles both #RGB and #RRGGBB. Any exception from it is
            // reported as false, never rethrown.
            if (text.StartsWith('#'))
            {
                try
                {
                    color = ColorTranslator.FromHtml(text);
                    return true;
                }
                catch
                {
                    color = default;
                    return false;
                }
            }

            // A 3- or 6-character word made only of a-f letters, such as "bed", is read as hex
            // here and never reaches the name lookup.
            if ((text.Length == 3 || text.Length == 6) &&
                text.All(ch => "0123456789abcdefABCDEF".Contains(ch, StringComparison.Ordinal)))
            {
                try
                {
                    color = ColorTranslator.FromHtml("#" + text);
                    return true;
                }
                catch
                {
                    color = default;
                    return false;
                }
            }

            try
            {
                // Spaces are stripped so "Light Blue" matches LightBlue. Unknown names come back
                // with ToArgb() equal to 0 and are rejected below.
                var fromName = Color.FromName(text.Replace(" ", "", StringComparison.Ordinal));
                if (text.Equals("transparent", StringComparison.OrdinalIgnoreCase) || fromName.ToArgb() != 0)
                {
                    color = fromName;
                    return true;
                }

                color = default;
                return false;
            }
            catch
            {
                color = default;
                return false;
            }
        }

        /// <summary>
        /// Creates argb color model in comma format.
        /// </summary>
        /// <param name="color">The color in the raw form</param>
        /// <returns>color in a formatted string</returns>
        public static string ToArgbColorModelComma(this Color color)
        {
            // Alpha comes first and each component is decimal 0-255, e.g. opaque red gives "255,
            // 255, 0, 0".
            return $"{color.A}, {color.R}, {color.G}, {color.B}";
        }
    }
}
