using DrameVo.Data.Helpers;

// DrameVo.Data example: a Word table style by name, Jira markup as HTML and a file icon labelled for embedding.
// Usage: dotnet run --project examples/DrameVo.Data.Example -- [table style name] [Jira markup] [file name]
var styleName = args.Length > 0 ? args[0] : "Grid Table 4 Accent 1";
var jiraMarkup = args.Length > 1 ? args[1] : "h2. Release notes\n* *Bold* fix for _reports_\n* See [DrameVo|https://example.com]";
var fileName = args.Length > 2 ? args[2] : "reports/Quarterly figures.xlsx";

Console.WriteLine($"Table style '{styleName}':");
var style = XmlTableStyleHelper.GenerateStandardTableStyle(styleName);
Console.WriteLine(style == null ? "  (no such standard table style)" : style.OuterXml);

Console.WriteLine();
Console.WriteLine("Jira markup as HTML:");
Console.WriteLine(JiraHelper.JiraMarkupToHtml(jiraMarkup));

Console.WriteLine();
var labelledIcon = XmlEmbedHelper.UpdatedIconWithText(fileName, string.Empty);
var iconPath = Path.Combine(Path.GetTempPath(), "DrameVo.Data.Example-icon.png");
File.WriteAllBytes(iconPath, Convert.FromBase64String(labelledIcon));
Console.WriteLine($"Icon for '{fileName}' ({XmlEmbedHelper.GetProgId(fileName)}, {XmlEmbedHelper.FileMime(fileName)}):");
Console.WriteLine($"  {labelledIcon.Length} base64 characters of PNG, written to {iconPath}");
