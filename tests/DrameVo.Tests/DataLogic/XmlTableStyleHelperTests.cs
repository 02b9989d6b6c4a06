/*
 * Checks GenerateStandardTableStyle for 105 names: Table Grid, Table Grid Light, Plain Table 1 to
 * 5, and the 14 Grid/List families, each with no accent or with Accent 1 to 6. Each name must give
 * a table style based on TableNormal, with the expected UI priority and a style id no other name
 * shares. An unknown name gives null.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using DrameVo.Data.Helpers;

namespace DrameVo.Tests.DataLogic;

public class XmlTableStyleHelperTests
{
    /// <summary>
    /// The empty suffix is the family without an accent.
    /// </summary>
    private static readonly string[] AccentSuffixes = ["", " Accent 1", " Accent 2", " Accent 3", " Accent 4", " Accent 5", " Accent 6"];

    private static readonly string[] ThemedFamilies =
    [
        "Grid Table 1 Light", "Grid Table 2", "Grid Table 3", "Grid Table 4", "Grid Table 5 Dark", "Grid Table 6 Colorful", "Grid Table 7 Colorful",
        "List Table 1 Light", "List Table 2", "List Table 3", "List Table 4", "List Table 5 Dark", "List Table 6 Colorful", "List Table 7 Colorful",
    ];

    [Fact]
    public void GenerateStandardTableStyle_ReturnsTheFamilysTableStyleForEveryListedName()
    {
        // Word's UI priority tells the families apart: Table Grid 39, Grid Table Light 40, Plain Table n 40+n, Grid/List Table n 45+n.
        var expectedPriorities = new Dictionary<string, int> { ["Table Grid"] = 39, ["Table Grid Light"] = 40 };
        for (var number = 1; number <= 5; number++)
        {
            expectedPriorities[$"Plain Table {number}"] = 40 + number;
        }

        foreach (var family in ThemedFamilies)
        {
            // The third word is the family number. For example, 'Grid Table 5 Dark' gives 5, so
            // every accent of it expects priority 50.
            var number = int.Parse(family.Split(' ')[2]);
            foreach (var suffix in AccentSuffixes)
            {
                expectedPriorities[family + suffix] = 45 + number;
            }
        }

        var styleIds = new HashSet<string>();
        foreach (var (name, priority) in expectedPriorities)
        {
            var style = XmlTableStyleHelper.GenerateStandardTableStyle(name);

            Assert.True(style != null, $"no style for '{name}'");
            Assert.Equal(StyleValues.Table, style.Type!.Value);
            Assert.Equal("TableNormal", style.BasedOn?.Val?.Value);
            Assert.True(priority == style.UIPriority?.Val?.Value, $"'{name}' has UI priority {style.UIPriority?.Val?.Value}, expected {priority}");
            // HashSet.Add returns false for an id already seen, so two names mapping to one style
            // id fail here.
            Assert.True(styleIds.Add(style.StyleId!.Value!), $"'{name}' repeats style id {style.StyleId}");
        }

        Assert.Null(XmlTableStyleHelper.GenerateStandardTableStyle("No Such Table"));
    }
}
