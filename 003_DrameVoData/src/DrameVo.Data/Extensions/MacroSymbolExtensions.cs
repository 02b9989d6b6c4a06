/*
 * Maps report macros to display symbols, and display symbols to Font Awesome CSS class strings. A
 * ReportMacroType value is resolved through the MacroMapping attribute on its enum member to a
 * Type value. The string overload sorts that value into a MacroSymbol by ordered substring tests.
 * GetFontAwesomeIconFillAndName then reads the icon attributes placed on that MacroSymbol member.
 * The methods hold no shared state, and the two reflection-based ones return a fixed fallback
 * instead of throwing.
 */
using System.Linq;
using System.Reflection;
using DrameVo.Data.Attributes;

namespace DrameVo.Data.Extensions;

/// <summary>
/// Static helpers with no fields; each result comes only from the arguments and the attribute
/// metadata on enum members.
/// </summary>
public static class MacroSymbolExtensions
{
    /// <summary>
    /// Builds a class string of the form "fa-fw {fill} fa-{name}", so an attribute with IconFill X
    /// and IconName Y yields "fa-fw X fa-Y". When fontAwesome6 is true, the FontAwesome6Icon
    /// attribute is used if present; otherwise the version 5 attribute is used.
    /// </summary>
    public static string GetFontAwesomeIconFillAndName(this MacroSymbol macroSymbol, bool fontAwesome6 = false)
    {
        try
        {
            // GetMember finds the enum field that carries the attributes. A value with no named
            // member makes ToString produce a number, the array comes back empty, and members[0]
            // throws into the catch.
            var members = typeof(MacroSymbol).GetMember(macroSymbol.ToString());
            // The version 5 attribute is required even when version 6 is requested, because
            // indexing [0] throws when it is absent. So a member with only a version 6 attribute
            // still gets the fallback string.
            var fa5 = (FontAwesomeIconAttribute)members[0]
                .GetCustomAttributes(typeof(FontAwesomeIconAttribute), false)[0];

            if (fontAwesome6)
            {
                // FirstOrDefault makes this attribute optional, unlike the version 5 lookup; a
                // null result falls through to the version 5 string below.
                var fa6 = members[0]
                    .GetCustomAttributes(typeof(FontAwesome6IconAttribute), false)
                    .FirstOrDefault() as FontAwesome6IconAttribute;
                if (fa6 != null)
                {
                    return $"fa-fw {fa6.IconFill} fa-{fa6.IconName}";
                }
            }

            return $"fa-fw {fa5.IconFill} fa-{fa5.IconName}";
        }
        catch (System.Exception)
        {
            // Every reflection failure yields this same fixed class string, so callers never
            // receive an exception from this method.
            return "fa-fw far fa-ban";
        }
    }
    
    /// <summary>
    /// Reads the MacroMapping attribute on the report macro's enum member and passes that
    /// attribute's Type value to the string overload for classification.
    /// </summary>
    public static MacroSymbol GetMacroSymbol(this ReportMacroType reportMacroType)
    {
        try
        {
            // A missing member or attribute throws on the [0] index, and a null or empty Type
            // makes the string overload throw; the catch below handles both.
            return GetMacroSymbol( 
                ((MacroMappingAttribute) typeof(ReportMacroType).GetMember(reportMacroType.ToString())[0]
                    .GetCustomAttributes(typeof(MacroMappingAttribute), false)[0]).Type);
        }
        catch (System.Exception)
        {
            // This is the same value the string overload returns when no pattern matches, so a
            // caller cannot tell a lookup failure from an unrecognised name.
            return MacroSymbol.Unknown;
        }
    }

    /// <summary>
    /// Classifies a name with case-sensitive ordinal substring tests, checked in order, and returns
    /// the symbol of the first one that matches. A name that matches several patterns takes the
    /// earliest, so moving a clause can change the result for any name that also matches a later
    /// clause.
    /// </summary>
    public static MacroSymbol GetMacroSymbol(string macroTypeName)
    {
        // Null or empty input throws an ArgumentException here instead of returning Unknown.
        System.ArgumentException.ThrowIfNullOrEmpty(macroTypeName);
        // Only the namespace prefix is removed; any text after it, including further namespace
        // segments, takes part in every test below.
        var name = macroTypeName.Replace("ReportMagic.Macros.Macros.", string.Empty,
            System.StringComparison.Ordinal);

        // This runs ahead of the List, Count and later tests, so a GraphMacro name maps to Graph
        // even if it also contains one of those words.
        if (name.Contains("GraphMacro", System.StringComparison.Ordinal)) return MacroSymbol.Graph;

        if (name.Contains("List", System.StringComparison.Ordinal)) return MacroSymbol.List;

        // The stem matches both Property and Properties.
        if (name.Contains("Propert", System.StringComparison.Ordinal)) return MacroSymbol.Property;

        // This runs before the Date, Time and Is tests, so a name containing both Value and Time
        // becomes Count, not Clock.
        if (name.Contains("Count", System.StringComparison.Ordinal) ||
            name.Contains("Index", System.StringComparison.Ordinal) ||
            name.Contains("Value", System.StringComparison.Ordinal))
            return MacroSymbol.Count;

        // A name that holds both Graph and Connection skips this clause and can reach the
        // Connection clause further down.
        if (name.Contains("Graph", System.StringComparison.Ordinal) &&
            !name.Contains("Connection"))
            return MacroSymbol.Graph;

        if (name.Contains("Sort", System.StringComparison.Ordinal)) return MacroSymbol.Sort;

        if (name.Contains("Image", System.StringComparison.Ordinal)) return MacroSymbol.Image;

        // The specific end markers come before the general End test, so each of them maps to its
        // block's symbol rather than to ThingEnd.
        if (name.Contains("FunctionEndMarker", System.StringComparison.Ordinal)) return MacroSymbol.FunctionCall;

        if (name.Contains("EndForEachMarker", System.StringComparison.Ordinal)) return MacroSymbol.Repeat;

        if (name.Contains("EndWhileMarker", System.StringComparison.Ordinal)) return MacroSymbol.Repeat;

        if (name.Contains("EndIfMarker", System.StringComparison.Ordinal)) return MacroSymbol.Branch;

        // This matches End with a capital E anywhere in the name. A name containing EndDate
        // therefore maps to ThingEnd before the Date test is reached, while the lowercase end in
        // Send does not match.
        if (name.Contains("End", System.StringComparison.Ordinal)) return MacroSymbol.ThingEnd;

        if (name.Contains("Date", System.StringComparison.Ordinal) ||
            name.Contains("Calendar", System.StringComparison.Ordinal) ||
            name.Contains("Time", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Clock;

        // Only names without Date, Calendar or Time get here. If also matches words that merely
        // begin with If, and Switch names share the Branch symbol with EndIfMarker.
        if (name.Contains("If", System.StringComparison.Ordinal) ||
            name.Contains("Switch", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Branch;

        if (name.Contains("Format", System.StringComparison.Ordinal) ||
            name.Contains("Color", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Format;

        if (name.Contains("Table", System.StringComparison.Ordinal)) return MacroSymbol.Table;

        if (name.Contains("Connection", System.StringComparison.Ordinal)) return MacroSymbol.Connection;

        if (name.Contains("Delete", System.StringComparison.Ordinal)) return MacroSymbol.Delete;

        // The short Is stem matches any capitalised Is left in the name, so such names are decided
        // here before every later clause.
        if (name.Contains("Exists", System.StringComparison.Ordinal) ||
            name.Contains("Ignore", System.StringComparison.Ordinal) ||
            name.Contains("Is", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Boolean;

        if (name.Contains("Repeat", System.StringComparison.Ordinal) ||
            name.Contains("ForEach", System.StringComparison.Ordinal) ||
            name.Contains("While", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Repeat;

        if (name.Contains("DocumentBreak", System.StringComparison.Ordinal)) return MacroSymbol.DocumentBreak;

        if (name.Contains("Map", System.StringComparison.Ordinal)) return MacroSymbol.Map;

        if (name.Contains("Percentage", System.StringComparison.Ordinal)) return MacroSymbol.Percentage;

        if (name.Contains("Complete", System.StringComparison.Ordinal)) return MacroSymbol.Complete;

        if (name.Contains("Calculate", System.StringComparison.Ordinal)) return MacroSymbol.Calculation;

        // Breakpoint must stay ahead of Break, as DocumentBreak does above, or those names would
        // map to Break.
        if (name.Contains("Breakpoint", System.StringComparison.Ordinal)) return MacroSymbol.Breakpoint;

        if (name.Contains("Break", System.StringComparison.Ordinal) ||
            name.Contains("Continue", System.StringComparison.Ordinal)) 
            return MacroSymbol.Break;

        if (name.Contains("Bookmark", System.StringComparison.Ordinal)) return MacroSymbol.Bookmark;

        if (name.Contains("Email", System.StringComparison.Ordinal) ||
            name.Contains("Sms", System.StringComparison.Ordinal) ||
            name.Contains("Message", System.StringComparison.Ordinal)) 
            return MacroSymbol.Notification;

        // Regex is tested before the Text clause, so names that contain both are classified as
        // Regex.
        if (name.Contains("Regex", System.StringComparison.Ordinal))
            return MacroSymbol.Regex;
        
        if (name.Contains("String", System.StringComparison.Ordinal) ||
            name.Contains("Text", System.StringComparison.Ordinal) ||
            name.Contains("Substring", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Text;

        if (name.Contains("Unset", System.StringComparison.Ordinal)) return MacroSymbol.Unset;

        if (name.Contains("Section", System.StringComparison.Ordinal)) return MacroSymbol.Section;

        if (name.Contains("Link", System.StringComparison.Ordinal)) return MacroSymbol.Link;

        if (name.Contains("Search", System.StringComparison.Ordinal) ||
            name.Contains("Item", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Search;

        // Stopwatch must come before Stop, which it contains.
        if (name.Contains("Stopwatch", System.StringComparison.Ordinal)) return MacroSymbol.Stopwatch;

        if (name.Contains("Stop", System.StringComparison.Ordinal)) return MacroSymbol.Stop;

        if (name.Contains("Dimensions", System.StringComparison.Ordinal)) return MacroSymbol.List;

        // ReportDetails is caught here before the broader Report clause below can map it to File.
        if (name.Contains("Options", System.StringComparison.Ordinal) || name.Contains("ReportDetails", System.StringComparison.Ordinal))
            return MacroSymbol.Details;

        if (name.Contains("Brand", System.StringComparison.Ordinal))
            return MacroSymbol.Brand;
        
        // These words are broad, and any name still unmatched that contains one of them becomes
        // File, so more specific words must be tested above this clause.
        if (name.Contains("Report", System.StringComparison.Ordinal) ||
            name.Contains("File", System.StringComparison.Ordinal) ||
            name.Contains("Page", System.StringComparison.Ordinal) ||
            name.Contains("Post", System.StringComparison.Ordinal)
           ) 
            return MacroSymbol.File;

        if (name.Contains("Setting", System.StringComparison.Ordinal)) return MacroSymbol.Setting;

        if (name.Contains("Comment", System.StringComparison.Ordinal)) return MacroSymbol.Comment;

        // This matches any name containing the capitalised stem Inc, such as Increment or Include.
        if (name.Contains("Inc", System.StringComparison.Ordinal)) return MacroSymbol.Plus;

        if (name.Contains("Sleep", System.StringComparison.Ordinal)) return MacroSymbol.Sleep;

        if (name.Contains("Throw", System.StringComparison.Ordinal)) return MacroSymbol.Error;

        if (name.Contains("Xlsx", System.StringComparison.Ordinal) ||
            name.Contains("Csv", System.StringComparison.Ordinal) ||
            name.Contains("Analysis", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Spreadsheet;

        if (name.Contains("Xml", System.StringComparison.Ordinal) ||
            name.Contains("Url", System.StringComparison.Ordinal) ||
            name.Contains("Html", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Code;

        if (name.Contains("Version", System.StringComparison.Ordinal)) return MacroSymbol.Version;

        if (name.Contains("Create", System.StringComparison.Ordinal))
            return MacroSymbol.Create;

        if (name.Contains("Financ", System.StringComparison.Ordinal) ||
            name.Contains("Payment", System.StringComparison.Ordinal)
           )
            return MacroSymbol.Money;

        if (name.Contains("Execut", System.StringComparison.Ordinal)) return MacroSymbol.Execute;

        if (name.Contains("Cache", System.StringComparison.Ordinal)) return MacroSymbol.Save;

        if (name.Contains("Dictionary", System.StringComparison.Ordinal)) return MacroSymbol.Dictionary;

        if (name.Contains("Measur", System.StringComparison.Ordinal)) return MacroSymbol.Measurement;

        if (name.Contains("Warn", System.StringComparison.Ordinal) ||
            name.Contains("Threshold", System.StringComparison.Ordinal)
           ) return MacroSymbol.Warning;

        if (name.Contains("Status", System.StringComparison.Ordinal)) return MacroSymbol.Status;

        if (name.Contains("Query", System.StringComparison.Ordinal)) return MacroSymbol.Query;

        // Graph-like names without the word Graph get past the Graph clauses above and are
        // gathered here, at Forecast and at Statistic.
        if (name.Contains("LinearRegression", System.StringComparison.Ordinal)) return MacroSymbol.Graph;

        if (name.Contains("Forecast", System.StringComparison.Ordinal)) return MacroSymbol.Graph;

        if (name.Contains("Markup", System.StringComparison.Ordinal)) return MacroSymbol.Code;

        if (name.Contains("Debug", System.StringComparison.Ordinal)) return MacroSymbol.Debug;

        if (name.Contains("Object", System.StringComparison.Ordinal)) return MacroSymbol.Object;

        if (name.Contains("Convert", System.StringComparison.Ordinal)) return MacroSymbol.Convert;

        if (name.Contains("Hide", System.StringComparison.Ordinal)) return MacroSymbol.Hide;

        if (name.Contains("Clone", System.StringComparison.Ordinal)) return MacroSymbol.Clone;

        if (name.Contains("Shape", System.StringComparison.Ordinal) && name.Contains("Add", System.StringComparison.Ordinal)) return MacroSymbol.AddShape;

        if (name.Contains("Random", System.StringComparison.Ordinal)) return MacroSymbol.Count;

        // CallMacro must precede the broader Function clause below.
        if (name.Contains("Function.CallMacro", System.StringComparison.Ordinal)) return MacroSymbol.FunctionCall;

        // Every remaining name that contains Function, other than the CallMacro case above, is
        // treated as a definition.
        if (name.Contains("Function", System.StringComparison.Ordinal)) return MacroSymbol.FunctionDefinition;

        if (name.Contains("Array", System.StringComparison.Ordinal)) return MacroSymbol.Array;

        if (name.Contains("Aws", System.StringComparison.Ordinal)) return MacroSymbol.Aws;

        if (name.Contains("Detail", System.StringComparison.Ordinal)) return MacroSymbol.Details;

        if (name.Contains("Dashboard", System.StringComparison.Ordinal)) return MacroSymbol.Dashboard;

        if (name.Contains("Screenshot", System.StringComparison.Ordinal)) return MacroSymbol.Camera;

        if (name.Contains("Move", System.StringComparison.Ordinal)) return MacroSymbol.Move;

        if (name.Contains("Sync", System.StringComparison.Ordinal)) return MacroSymbol.Database;

        if (name.Contains("Scalar", System.StringComparison.Ordinal)) return MacroSymbol.Scalar;

        if (name.Contains("Summary", System.StringComparison.Ordinal)) return MacroSymbol.Summary;

        if (name.Contains("Statistic", System.StringComparison.Ordinal)) return MacroSymbol.Graph;

        if (name.Contains("Help", System.StringComparison.Ordinal)) return MacroSymbol.Information;

        if (name.Contains("Usage", System.StringComparison.Ordinal)) return MacroSymbol.Measurement;

        if (name.Contains("Answer", System.StringComparison.Ordinal)) return MacroSymbol.Comment;
        
        if (name.Contains("Update", System.StringComparison.Ordinal)) return MacroSymbol.Save;

        // No clause matched, so the result is the same value GetMacroSymbol(ReportMacroType)
        // returns on failure.
        return MacroSymbol.Unknown;
    }
}
