/*
 * Defines the numbered set of macro kinds a report can contain, and attaches to each member the
 * data that ties it to a macro class. MacroMapping carries a dotted type-name string and, for
 * superseded members, a second argument naming the member that replaces it; MacroDeprecated flags
 * superseded members; ExcludeEnum marks members such as ElseIf, EndIf, Case, EndWhile and the
 * marker entries. Every number is written out by hand, and the values rise strictly in declaration
 * order from Unknown = 0 to Meraki_Query = 755, so no two members share a number and moving a
 * member in the source never changes its value. Unused numbers stay as gaps. Deprecated members
 * stay in the list with their numbers and point forward to successors, which can sit far below
 * them and can themselves be deprecated, so following the chain may take more than one step.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// The underlying type is int by default, so each member converts to and from its written number,
/// and default(ReportMacroType), an unset field of this type and a cast of 0 all give Unknown.
/// Enum.Parse and Enum.TryParse match member names case-sensitively by default and also accept
/// numeric strings, so "8" parses to an undefined value rather than failing. Renaming a member
/// changes the text ToString produces but not its number, while renumbering a member changes the
/// integer that every cast sees.
/// </summary>
public enum ReportMacroType
{
    /// <summary>
    /// Unknown is the only member at 0 and carries no attributes at all, so it names no macro class
    /// and no successor. It is one of four members without MacroMapping; the others are
    /// LogicMonitor_TopologyMapAlertItem (36), Replace (67) and Playwright_TestResult (750).
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// The first argument of MacroMapping is a dotted type-name string, and every string in this
    /// enum begins with ReportMagic.Macros.Macros. followed by a group segment and a class name,
    /// including the strings of the DrameVo_ members. Because it is a string and not a typeof
    /// expression, the compiler does not check that the named class exists, so renaming or moving a
    /// macro class leaves the string here unchanged until it is edited by hand.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Time.DateRangeMacro")]
    DateRange = 1,

    /// <summary>
    /// FileTable is deprecated, and its second argument names File_Csv_Table (374), which is
    /// declared far below; C# resolves enum constants as a group, so an attribute may refer to a
    /// later member as long as no cycle forms. Three members carry this same CsvTableMacro string:
    /// FileTable (2), File_Table (83) and File_Csv_Table (374). A lookup from the string back to a
    /// member therefore finds three candidates, and only the member itself tells them apart.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.CsvTableMacro",
        newMacro: ReportMacroType.File_Csv_Table)]
    [MacroDeprecated]
    FileTable = 2,

    /// <summary>
    /// UpdateDocumentPropertiesFromFile (3) and File_UpdateDocumentProperties (84) both name
    /// UpdateDocumentPropertiesMacro and both point to File_LoadVariables (317), whose own string
    /// names LoadVariablesMacro. The successor therefore maps to a different class string from the
    /// deprecated member, so replacing 3 with its successor changes the class string that applies,
    /// not just the member name.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.UpdateDocumentPropertiesMacro",
        newMacro: ReportMacroType.File_LoadVariables)]
    [MacroDeprecated]
    UpdateDocumentPropertiesFromFile = 3,

    /// <summary>
    /// LogicMonitor_AlertTable (4) is named as the successor by AlertTable (132) and AlertsTable
    /// (190), and both of those carry the same AlertTableMacro string. Because those attributes
    /// refer to this member by name, renaming or deleting it stops them from compiling. Its number
    /// 4 can change without breaking them, though that changes the integer every cast sees.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertTableMacro")]
    LogicMonitor_AlertTable = 4,

    /// <summary>
    /// Members 5, 6 and 7 follow the same pattern as 4: each has a deprecated twin in the region
    /// below (133, 134 and 135) that repeats its class string and names it as successor. For these
    /// four members, the mapping from class string to member is therefore never one-to-one.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceTableMacro")]
    LogicMonitor_DeviceTable = 5,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.GraphMacro")]
    LogicMonitor_Graph = 6,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PercentageAvailabilityMacro")]
    LogicMonitor_PercentageAvailability = 7,

    /// <summary>
    /// Settings jumps from 7 to 9, so 8 is unused, and because values only rise in declaration
    /// order, no later member fills it. Casting 8 to ReportMacroType still compiles and runs, but
    /// Enum.IsDefined returns false for it, Enum.GetName returns null and ToString gives "8", so a
    /// switch over the value falls to its default branch. The gaps at 10, 16, 136, 150 to 158 and
    /// elsewhere behave the same way.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.SettingsMacro")]
    Settings = 9,

    /// <summary>
    /// LogicMonitor_InstanceCount (11) skips 10. Its twin InstanceCount sits at 137, after 136 is
    /// likewise skipped, so the region twins keep no fixed offset from the members they point to: 4
    /// pairs with 132, but 11 pairs with 137.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceCountMacro")]
    LogicMonitor_InstanceCount = 11,

    [MacroMapping("ReportMagic.Macros.Macros.Core.CalculateMacro")]
    Calculate = 12,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SummaryValueMacro")]
    LogicMonitor_SummaryValue = 13,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceDetailsTableMacro")]
    LogicMonitor_InstanceDetailsTable = 14,

    [MacroMapping("ReportMagic.Macros.Macros.Core.SearchAndReplaceMacro")]
    SearchAndReplace = 15,

    /// <summary>
    /// Inside this enum body a bare name resolves to a member, which is why the second argument of
    /// LogicMonitor_ServiceList (80) can say LogicMonitor_WebsiteList without the ReportMacroType
    /// prefix. By the same lookup, a bare String in an attribute argument expression here names
    /// member 17, not System.String. The same applies to the other members that share names with
    /// System types: Object, Array, DateTime, TimeSpan, Random and Convert.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.StringMacro")]
    String = 17,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceListMacro")]
    LogicMonitor_DeviceList = 18,

    /// <summary>
    /// ForEach (19) has two related ExcludeEnum members far from it, EndForEach (33) and
    /// EndForEachMarker (589), each mapped to a different class string. Because their numbers are
    /// not adjacent, a change to this family has to find them by name rather than by nearby number.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.ForEachMacro")]
    ForEach = 19,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceListMacro")]
    LogicMonitor_InstanceList = 20,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DevicePropertyMacro")]
    LogicMonitor_DeviceProperty = 21,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceCountMacro")]
    LogicMonitor_DeviceCount = 22,

    [MacroMapping("ReportMagic.Macros.Macros.Core.IfMacro")]
    If = 23,

    /// <summary>
    /// ElseIf (24), Else (25) and EndIf (26) all carry the same OutOfOrderIfMacro string and are
    /// all ExcludeEnum, while If (23) above carries neither. With three members sharing one string,
    /// the string alone cannot tell which of the three a value is; only the enum member
    /// distinguishes them. EndIfMarker (609) maps to its own EndIfMarkerMacro string.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderIfMacro")]
    [ExcludeEnum]
    ElseIf = 24,

    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderIfMacro")]
    [ExcludeEnum]
    Else = 25,

    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderIfMacro")]
    [ExcludeEnum]
    EndIf = 26,

    /// <summary>
    /// Classes in the Time segment back members with several different name prefixes: DateRange
    /// (1), DateTime (27), Calendar (35), TimeSpan (218), DateTime_IsInWorkHours (411),
    /// DateTime_WorkHoursDuration (416), CronHumanReadable (680) and CronRunDate (681). The group
    /// segment inside a string and the prefix of a member name therefore do not have to agree.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Time.DateTimeMacro")]
    DateTime = 27,

    /// <summary>
    /// LogicMonitor_DeviceGroupList (28) and LogicMonitor_GroupList (29) carry the same
    /// DeviceGroupListMacro string, and neither is deprecated. Their region twins DeviceGroupList
    /// (144) and GroupList (145) both name 28 as successor, so GroupList leads to
    /// LogicMonitor_DeviceGroupList, not to LogicMonitor_GroupList.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupListMacro")]
    LogicMonitor_DeviceGroupList = 28,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupListMacro")]
    LogicMonitor_GroupList = 29,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceGroupListMacro")]
    LogicMonitor_InstanceGroupList = 30,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceGroupCountMacro")]
    LogicMonitor_InstanceGroupCount = 31,

    /// <summary>
    /// DocumentBreak (32) and Document_Break (195) name the same DocumentBreakMacro string, and
    /// neither is deprecated, so both names parse to valid, distinct numbers that lead to one
    /// class. The pairs 90/194, 91/196, 92/197 and 93/198 have the same shape, with the underscore
    /// on only one member of each pair.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentBreakMacro")]
    DocumentBreak = 32,

    /// <summary>
    /// EndForEach (33) maps to OutOfOrderForEachMacro, a string no other member shares. This
    /// differs from the If and Switch families, where one OutOfOrder string covers three members
    /// each.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderForEachMacro")]
    [ExcludeEnum]
    EndForEach = 33,

    [MacroMapping("ReportMagic.Macros.Macros.Core.MapMacro")]
    Map = 34,

    [MacroMapping("ReportMagic.Macros.Macros.Time.CalendarMacro")]
    Calendar = 35,

    /// <summary>
    /// LogicMonitor_TopologyMapAlertItem (36) has ExcludeEnum but no MacroMapping, so a reflection
    /// read of MacroMapping on it returns null. It is the named successor of TopologyMapAlertItem
    /// (148), the only member carrying the TopologyMapAlertItemMacro string. Following 148 forward
    /// therefore reaches a member with no class string of its own.
    /// </summary>
    [ExcludeEnum]
    LogicMonitor_TopologyMapAlertItem = 36,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.TopologyMapMacro")]
    LogicMonitor_TopologyMap = 37,

    [MacroMapping("ReportMagic.Macros.Macros.Core.RepeatRowMacro")]
    RepeatRow = 38,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupPropertyMacro")]
    LogicMonitor_DeviceGroupProperty = 39,

    /// <summary>
    /// SortTable (40) and its successor Table_Sort (395) carry the identical Table.SortMacro
    /// string, so this deprecation changes the member and number but not the named class. SaveTable
    /// (129) and Table_Save (409) pair the same way.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Table.SortMacro",
        newMacro: ReportMacroType.Table_Sort)]
    [MacroDeprecated]
    SortTable = 40,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DeleteRowMacro")]
    DeleteRow = 41,

    [MacroMapping("ReportMagic.Macros.Macros.Core.SwitchMacro")]
    Switch = 42,

    /// <summary>
    /// Case (43), Default (44) and EndSwitch (45) share OutOfOrderSwitchMacro and are ExcludeEnum,
    /// like the If family at 24 to 26, while Switch (42) maps to its own SwitchMacro string. C#
    /// keywords are case-sensitive, so Default is an ordinary member name. ReportMacroType.Default
    /// is 44 and has nothing to do with default(ReportMacroType), which is Unknown.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderSwitchMacro")]
    [ExcludeEnum]
    Case = 43,

    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderSwitchMacro")]
    [ExcludeEnum]
    Default = 44,

    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderSwitchMacro")]
    [ExcludeEnum]
    EndSwitch = 45,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertMapMacro")]
    LogicMonitor_AlertMap = 46,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertCalendarMacro")]
    LogicMonitor_AlertCalendar = 47,

    /// <summary>
    /// ListCount (48) is the first of six deprecated list members, each naming a List_ successor
    /// with the identical class string: 48→183, 50→184, 51→185, 52→186, 53→187 and 66→188. Number
    /// 49 between them belongs to LogicMonitor_AlertCount, so these deprecated members are not
    /// contiguous.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.List.ListCountMacro",
        newMacro: ReportMacroType.List_Count)]
    [MacroDeprecated]
    ListCount = 48,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertCountMacro")]
    LogicMonitor_AlertCount = 49,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListComplementMacro",
        newMacro: ReportMacroType.List_Complement)]
    [MacroDeprecated]
    ListComplement = 50,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListIntersectionMacro",
        newMacro: ReportMacroType.List_Intersection)]
    [MacroDeprecated]
    ListIntersection = 51,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListUnionMacro",
        newMacro: ReportMacroType.List_Union)]
    [MacroDeprecated]
    ListUnion = 52,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListSortMacro",
        newMacro: ReportMacroType.List_Sort)]
    [MacroDeprecated]
    ListSort = 53,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConnectionMacro")]
    LogicMonitor_Connection = 54,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.TableMacro")]
    Jira_Table = 55,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebTableMacro")]
    Web_Table = 56,

    [MacroMapping("ReportMagic.Macros.Macros.Core.BreakMacro")]
    Break = 57,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.ConnectionMacro")]
    Jira_Connection = 58,

    [MacroMapping("ReportMagic.Macros.Macros.Core.StringIndexMacro")]
    StringIndex = 59,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ContinueMacro")]
    Continue = 60,

    /// <summary>
    /// Bookmark (61) is ExcludeEnum, and no other member carries its BookmarkMacro string, whereas
    /// DocumentBookmark (90) and Document_Bookmark (194) share DocumentBookmarkMacro. The three
    /// have separate numbers and no successor links between them.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.BookmarkMacro")]
    [ExcludeEnum]
    Bookmark = 61,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstancePropertyMacro")]
    LogicMonitor_InstanceProperty = 62,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AccountPropertyMacro")]
    LogicMonitor_AccountProperty = 63,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebTextMacro")]
    Web_Text = 64,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebImageMacro")]
    Web_Image = 65,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListItemMacro",
        newMacro: ReportMacroType.List_Item)]
    [MacroDeprecated]
    ListItem = 66,

    /// <summary>
    /// Replace (67) carries no attributes, so like Unknown it has neither a class string nor the
    /// ExcludeEnum mark; a walk over the members that reads MacroMapping gets null here.
    /// </summary>
    Replace = 67,

    /// <summary>
    /// Debug (68) is ExcludeEnum and maps to a Core class, while the Debugger_ members 561 to 564
    /// map to a separate Debugger segment, so the two are unrelated by string despite their similar
    /// names.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.DebugMacro")]
    [ExcludeEnum]
    Debug = 68,

    [MacroMapping("ReportMagic.Macros.Macros.Core.RegexMacro")]
    Regex = 69,

    [MacroMapping("ReportMagic.Macros.Macros.Core.LinkMacro")]
    Link = 70,

    /// <summary>
    /// EndLink (71) is the only member mapped to OutOfOrderLinkMacro and is ExcludeEnum, while Link
    /// (70) just above maps to LinkMacro. Slide_Link (656) maps to a Slide-segment class and shares
    /// no string with either.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderLinkMacro")]
    [ExcludeEnum]
    EndLink = 71,

    [MacroMapping("ReportMagic.Macros.Macros.Twilio.ConnectionMacro")]
    Twilio_Connection = 72,

    [MacroMapping("ReportMagic.Macros.Macros.Twilio.SmsMacro")]
    Twilio_Sms = 73,

    [MacroMapping("ReportMagic.Macros.Macros.Core.EmailMacro")]
    Email = 74,

    /// <summary>
    /// EndEmail (75) names its own EndEmailMacro class rather than an OutOfOrder one, yet it is
    /// ExcludeEnum like the OutOfOrder members, so the exclusion comes from the attribute, not from
    /// the shape of the class string. Email (74), EmailReport (76) and EmailFile (684) each map to
    /// separate Core classes.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.EndEmailMacro")]
    [ExcludeEnum]
    EndEmail = 75,

    [MacroMapping("ReportMagic.Macros.Macros.Core.EmailReportMacro")]
    EmailReport = 76,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.GraphMacro")]
    Jira_Graph = 77,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportPropertyMacro")]
    ReportMagic_ReportProperty = 78,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ThresholdsReportMacro")]
    LogicMonitor_ThresholdsReport = 79,

    /// <summary>
    /// LogicMonitor_ServiceList (80) passes its successor as the second positional argument rather
    /// than with the newMacro: label used elsewhere. The successor, LogicMonitor_WebsiteList (324),
    /// is declared much later and shares the WebsiteListMacro string, and ServiceList (166) in turn
    /// names 80, which gives the chain 166 → 80 → 324.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteListMacro",
        LogicMonitor_WebsiteList)]
    [MacroDeprecated]
    LogicMonitor_ServiceList = 80,

    /// <summary>
    /// LogicMonitor_ServiceCount (81) mirrors 80: it names LogicMonitor_WebsiteCount (326), shares
    /// the WebsiteCountMacro string with it, and is itself the successor named by ServiceCount
    /// (167). So 167 reaches a member that is not deprecated only after two steps.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteCountMacro",
        LogicMonitor_WebsiteCount)]
    [MacroDeprecated]
    LogicMonitor_ServiceCount = 81,

    /// <summary>
    /// Members with the File_ prefix are spread across 82–86, 317, 374–379, 383, 437, 522, 557,
    /// 584, 599, 611, 639, 641–642 and 713. Finding them means searching by prefix, because their
    /// numbers say nothing about grouping.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.ImageMacro")]
    File_Image = 82,

    /// <summary>
    /// File_Table (83) is the second deprecated member with the CsvTableMacro string and, like
    /// FileTable (2), names File_Csv_Table (374); the two deprecated members differ only in number
    /// and in the underscore.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.CsvTableMacro",
        newMacro: ReportMacroType.File_Csv_Table)]
    [MacroDeprecated]
    File_Table = 83,

    /// <summary>
    /// File_UpdateDocumentProperties (84) repeats member 3 in both arguments, so either deprecated
    /// name leads to 317 and to its different LoadVariablesMacro string.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.UpdateDocumentPropertiesMacro",
        newMacro: ReportMacroType.File_LoadVariables)]
    [MacroDeprecated]
    File_UpdateDocumentProperties = 84,

    [MacroMapping("ReportMagic.Macros.Macros.File.FileExistsMacro")]
    File_Exists = 85,

    [MacroMapping("ReportMagic.Macros.Macros.File.ListMacro")]
    File_List = 86,

    [MacroMapping("ReportMagic.Macros.Macros.Json.JsonListMacro")]
    Json_List = 87,

    [MacroMapping("ReportMagic.Macros.Macros.Json.JsonItemMacro")]
    Json_Item = 88,

    [MacroMapping("ReportMagic.Macros.Macros.Core.FormatTableCellMacro")]
    FormatTableCell = 89,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentBookmarkMacro")]
    DocumentBookmark = 90,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentSectionMacro")]
    Document_Section = 91,

    /// <summary>
    /// Document_EndSection (92) is ExcludeEnum, while its neighbours Document_Section (91) and
    /// Document_InsertSection (93) are not. It shares its DocumentEndSectionMacro string with
    /// DocumentEndSection (197).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentEndSectionMacro")]
    [ExcludeEnum]
    Document_EndSection = 92,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentInsertSectionMacro")]
    Document_InsertSection = 93,

    [MacroMapping("ReportMagic.Macros.Macros.Core.IgnoreMacro")]
    Ignore = 94,

    /// <summary>
    /// EndIgnore (95) is ExcludeEnum and the only member mapped to OutOfOrderIgnoreMacro, while
    /// Ignore (94) just above maps to IgnoreMacro.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderIgnoreMacro")]
    [ExcludeEnum]
    EndIgnore = 95,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserListMacro")]
    LogicMonitor_UserList = 96,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserPropertyMacro")]
    LogicMonitor_UserProperty = 97,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RoleListMacro")]
    LogicMonitor_RoleList = 98,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RolePropertyMacro")]
    LogicMonitor_RoleProperty = 99,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtListMacro")]
    LogicMonitor_SdtList = 100,

    /// <summary>
    /// Members with the AutoTask_ prefix take 101–105, 277–279 and 406–408. Because values only
    /// rise in declaration order, members of one group are not numbered together.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.ConnectionMacro")]
    AutoTask_Connection = 101,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.AccountListMacro")]
    AutoTask_AccountList = 102,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.AccountPropertyMacro")]
    AutoTask_AccountProperty = 103,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.TicketListMacro")]
    AutoTask_TicketList = 104,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.TicketPropertyMacro")]
    AutoTask_TicketProperty = 105,

    /// <summary>
    /// ReportMagic_ConnectionList (106) is the first of many ReportMagic_ members marked deprecated
    /// with a DrameVo_ successor; here the successor is DrameVo_ConnectionList (705). Unlike the
    /// region twins, the successor's string differs in its group segment
    /// (ReportMagic.ConnectionListMacro versus DrameVo.ConnectionListMacro), so each such pair
    /// names two distinct class strings.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ConnectionListMacro",
        newMacro: ReportMacroType.DrameVo_ConnectionList)]
    [MacroDeprecated]
    ReportMagic_ConnectionList = 106,

    /// <summary>
    /// ReportMagic_ReportScheduleCount (107) names DrameVo_ReportScheduleCount (722), which has the
    /// same class name under the DrameVo segment.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportScheduleCountMacro",
        newMacro: ReportMacroType.DrameVo_ReportScheduleCount)]
    [MacroDeprecated]
    ReportMagic_ReportScheduleCount = 107,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.TrafficTableMacro")]
    LogicMonitor_TrafficTable = 108,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtPropertyMacro")]
    LogicMonitor_SdtProperty = 109,

    /// <summary>
    /// IsSet (110) and Unset (111) map to Core classes, while Cache_IsSet (405) and Cache_Unset
    /// (404) map to Cache classes, so the members with and without the Cache_ prefix lead to
    /// different strings.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.IsSetMacro")]
    IsSet = 110,

    [MacroMapping("ReportMagic.Macros.Macros.Core.UnsetMacro")]
    Unset = 111,

    /// <summary>
    /// Docker_ImageList (112) through Docker_Connection (115) are deprecated with no second
    /// argument, so no successor member is named for them; the same holds for 251 to 253 further
    /// down. The string for 115 ends in DockerConnection, without the Macro suffix most strings
    /// carry, so that suffix cannot be relied on.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Docker.ImageListMacro")]
    [MacroDeprecated]
    Docker_ImageList = 112,

    [MacroMapping("ReportMagic.Macros.Macros.Docker.ProcessListMacro")]
    [MacroDeprecated]
    Docker_ProcessList = 113,

    [MacroMapping("ReportMagic.Macros.Macros.Docker.ContainerListMacro")]
    [MacroDeprecated]
    Docker_ContainerList = 114,

    [MacroMapping("ReportMagic.Macros.Macros.Docker.DockerConnection")]
    [MacroDeprecated]
    Docker_Connection = 115,

    /// <summary>
    /// LogicMonitor_SdtCalendar (116) is ExcludeEnum and is also the named successor of SdtCalendar
    /// (175), so the chain from 175 ends at an excluded member.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtCalendarMacro")]
    [ExcludeEnum]
    LogicMonitor_SdtCalendar = 116,

    /// <summary>
    /// ReportMagic_ReportJobProperty (117) through ReportMagic_Connection (122) point in order to
    /// DrameVo_ members: 117→723, 118→724, 119→725, 120→726, 121→727 and 122→728.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportJobPropertyMacro",
        newMacro: ReportMacroType.DrameVo_ReportJobProperty)]
    [MacroDeprecated]
    ReportMagic_ReportJobProperty = 117,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportJobListMacro",
        newMacro: ReportMacroType.DrameVo_ReportJobList)]
    [MacroDeprecated]
    ReportMagic_ReportJobList = 118,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportJobCountMacro",
        newMacro: ReportMacroType.DrameVo_ReportJobCount)]
    [MacroDeprecated]
    ReportMagic_ReportJobCount = 119,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportSchedulePropertyMacro",
        newMacro: ReportMacroType.DrameVo_ReportScheduleProperty)]
    [MacroDeprecated]
    ReportMagic_ReportScheduleProperty = 120,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportScheduleListMacro",
        newMacro: ReportMacroType.DrameVo_ReportScheduleList)]
    [MacroDeprecated]
    ReportMagic_ReportScheduleList = 121,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ConnectionMacro",
        newMacro: ReportMacroType.DrameVo_Connection)]
    [MacroDeprecated]
    ReportMagic_Connection = 122,

    [MacroMapping("ReportMagic.Macros.Macros.Core.FormatTableRowMacro")]
    FormatTableRow = 123,

    /// <summary>
    /// ReportMagic_ReportBatchJobProperty (124), ReportBatchJobList (125) and ReportBatchJobCount
    /// (126) name 729, 730 and 731. FormatTableRow (123) sits just before them and is unrelated.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportBatchJobPropertyMacro",
        newMacro: ReportMacroType.DrameVo_ReportBatchJobProperty)]
    [MacroDeprecated]
    ReportMagic_ReportBatchJobProperty = 124,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportBatchJobListMacro",
        newMacro: ReportMacroType.DrameVo_ReportBatchJobList)]
    [MacroDeprecated]
    ReportMagic_ReportBatchJobList = 125,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportBatchJobCountMacro",
        newMacro: ReportMacroType.DrameVo_ReportBatchJobCount)]
    [MacroDeprecated]
    ReportMagic_ReportBatchJobCount = 126,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceDataSourceListMacro")]
    LogicMonitor_DeviceDataSourceList = 127,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceDataSourcePropertyMacro")]
    LogicMonitor_DeviceDataSourceProperty = 128,

    [MacroMapping("ReportMagic.Macros.Macros.Table.SaveMacro",
        newMacro: ReportMacroType.Table_Save)]
    [MacroDeprecated]
    SaveTable = 129,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourceListMacro")]
    LogicMonitor_DeviceConfigSourceList = 130,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourcePropertyMacro")]
    LogicMonitor_DeviceConfigSourceProperty = 131,

    #region Deprecated - RM

    /// <summary>
    /// The region from AlertTable (132) to DeviceConfigSourceProperty (179) holds only deprecated
    /// members, each naming a LogicMonitor_ member as successor. Apart from TopologyMapAlertItem
    /// (148), whose target has no mapping, each repeats its target's class string exactly. Numbers
    /// 136 and 150 to 158 are unused inside it, and #region is only an editor fold with no effect
    /// on values or attributes.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertTableMacro",
        LogicMonitor_AlertTable)]
    [MacroDeprecated]
    AlertTable = 132,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceTableMacro",
        LogicMonitor_DeviceTable)]
    [MacroDeprecated]
    DeviceTable = 133,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.GraphMacro",
        LogicMonitor_Graph)]
    [MacroDeprecated]
    Graph = 134,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PercentageAvailabilityMacro",
        LogicMonitor_PercentageAvailability)]
    [MacroDeprecated]
    PercentageAvailability = 135,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceCountMacro",
        LogicMonitor_InstanceCount)]
    [MacroDeprecated]
    InstanceCount = 137,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SummaryValueMacro",
        LogicMonitor_SummaryValue)]
    [MacroDeprecated]
    SummaryValue = 138,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceDetailsTableMacro",
        LogicMonitor_InstanceDetailsTable)]
    [MacroDeprecated]
    InstanceDetailsTable = 139,

    /// <summary>
    /// DeviceList (140) names LogicMonitor_DeviceList (18), as does HostsList (189) below the
    /// region, so three members carry DeviceListMacro.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceListMacro",
        LogicMonitor_DeviceList)]
    [MacroDeprecated]
    DeviceList = 140,

    /// <summary>
    /// InstanceList (141) and InstancesList (191) both name LogicMonitor_InstanceList (20) and
    /// repeat its InstanceListMacro string; the two names differ by a single letter but have
    /// separate numbers.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceListMacro",
        LogicMonitor_InstanceList)]
    [MacroDeprecated]
    InstanceList = 141,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DevicePropertyMacro",
        LogicMonitor_DeviceProperty)]
    [MacroDeprecated]
    DeviceProperty = 142,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceCountMacro",
        LogicMonitor_DeviceCount)]
    [MacroDeprecated]
    DeviceCount = 143,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupListMacro",
        LogicMonitor_DeviceGroupList)]
    [MacroDeprecated]
    DeviceGroupList = 144,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupListMacro",
        LogicMonitor_DeviceGroupList)]
    [MacroDeprecated]
    GroupList = 145,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceGroupListMacro",
        LogicMonitor_InstanceGroupList)]
    [MacroDeprecated]
    InstanceGroupList = 146,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceGroupCountMacro",
        LogicMonitor_InstanceGroupCount)]
    [MacroDeprecated]
    InstanceGroupCount = 147,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.TopologyMapAlertItemMacro",
        LogicMonitor_TopologyMapAlertItem)]
    [MacroDeprecated]
    TopologyMapAlertItem = 148,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.TopologyMapMacro",
        LogicMonitor_TopologyMap)]
    [MacroDeprecated]
    TopologyMap = 149,

    /// <summary>
    /// DeviceGroupProperty (159) follows TopologyMap (149) after nine unused numbers, 150 to 158,
    /// and casting any of them gives an undefined value.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceGroupPropertyMacro",
        LogicMonitor_DeviceGroupProperty)]
    [MacroDeprecated]
    DeviceGroupProperty = 159,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertMapMacro",
        LogicMonitor_AlertMap)]
    [MacroDeprecated]
    AlertMap = 160,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertCalendarMacro",
        LogicMonitor_AlertCalendar)]
    [MacroDeprecated]
    AlertCalendar = 161,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertCountMacro",
        LogicMonitor_AlertCount)]
    [MacroDeprecated]
    AlertCount = 162,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstancePropertyMacro",
        LogicMonitor_InstanceProperty)]
    [MacroDeprecated]
    InstanceProperty = 163,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AccountPropertyMacro",
        LogicMonitor_AccountProperty)]
    [MacroDeprecated]
    AccountProperty = 164,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ThresholdsReportMacro",
        LogicMonitor_ThresholdsReport)]
    [MacroDeprecated]
    ThresholdsReport = 165,

    /// <summary>
    /// To find the member at the end of a chain, follow the second argument until a member without
    /// MacroDeprecated is reached: ServiceList (166) gives 80, which is deprecated, and 80 gives
    /// 324, which is not, so two steps are needed here.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteListMacro",
        LogicMonitor_ServiceList)]
    [MacroDeprecated]
    ServiceList = 166,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteCountMacro",
        LogicMonitor_ServiceCount)]
    [MacroDeprecated]
    ServiceCount = 167,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserListMacro",
        LogicMonitor_UserList)]
    [MacroDeprecated]
    UserList = 168,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserPropertyMacro",
        LogicMonitor_UserProperty)]
    [MacroDeprecated]
    UserProperty = 169,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RoleListMacro",
        LogicMonitor_RoleList)]
    [MacroDeprecated]
    RoleList = 170,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RolePropertyMacro",
        LogicMonitor_RoleProperty)]
    [MacroDeprecated]
    RoleProperty = 171,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtListMacro",
        LogicMonitor_SdtList)]
    [MacroDeprecated]
    SdtList = 172,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.TrafficTableMacro",
        LogicMonitor_TrafficTable)]
    [MacroDeprecated]
    TrafficTable = 173,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtPropertyMacro",
        LogicMonitor_SdtProperty)]
    [MacroDeprecated]
    SdtProperty = 174,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtCalendarMacro",
        LogicMonitor_SdtCalendar)]
    [MacroDeprecated]
    SdtCalendar = 175,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceDataSourceListMacro",
        LogicMonitor_DeviceDataSourceList)]
    [MacroDeprecated]
    DeviceDataSourceList = 176,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceDataSourcePropertyMacro",
        LogicMonitor_DeviceDataSourceProperty)]
    [MacroDeprecated]
    DeviceDataSourceProperty = 177,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourceListMacro",
        LogicMonitor_DeviceConfigSourceList)]
    [MacroDeprecated]
    DeviceConfigSourceList = 178,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourcePropertyMacro",
        LogicMonitor_DeviceConfigSourceProperty)]
    [MacroDeprecated]
    DeviceConfigSourceProperty = 179,

    #endregion

    /// <summary>
    /// After the region, numbering resumes at 180 and continues the ascending order from 179.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourceFileMacro")]
    LogicMonitor_DeviceConfigSourceFile = 180,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertListMacro")]
    LogicMonitor_AlertList = 181,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertPropertyMacro")]
    LogicMonitor_AlertProperty = 182,

    /// <summary>
    /// List_Count (183) through List_Item (188) are the successors of 48, 50–53 and 66 and repeat
    /// their class strings, so renaming any of these six breaks the deprecated attributes above
    /// that name it.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.List.ListCountMacro")]
    List_Count = 183,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListComplementMacro")]
    List_Complement = 184,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListIntersectionMacro")]
    List_Intersection = 185,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListUnionMacro")]
    List_Union = 186,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListSortMacro")]
    List_Sort = 187,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListItemMacro")]
    List_Item = 188,

    /// <summary>
    /// HostsList (189), AlertsTable (190) and InstancesList (191) sit outside the region but follow
    /// its pattern, naming 18, 4 and 20 with matching strings. Each of those three targets thereby
    /// has two deprecated aliases.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceListMacro",
        LogicMonitor_DeviceList)]
    [MacroDeprecated]
    HostsList = 189,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertTableMacro",
        LogicMonitor_AlertTable)]
    [MacroDeprecated]
    AlertsTable = 190,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceListMacro",
        LogicMonitor_InstanceList)]
    [MacroDeprecated]
    InstancesList = 191,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorListMacro")]
    LogicMonitor_CollectorList = 192,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorPropertyMacro")]
    LogicMonitor_CollectorProperty = 193,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentBookmarkMacro")]
    Document_Bookmark = 194,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentBreakMacro")]
    Document_Break = 195,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentSectionMacro")]
    DocumentSection = 196,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentEndSectionMacro")]
    DocumentEndSection = 197,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DocumentInsertSectionMacro")]
    DocumentInsertSection = 198,

    [MacroMapping("ReportMagic.Macros.Macros.Core.BreakpointMacro")]
    Breakpoint = 199,

    /// <summary>
    /// LogicMonitor_ServiceGroupList (200), ServiceGroupCount (201) and ServiceProperty (203) are
    /// deprecated and name 327, 329 and 325, each sharing its successor's string; those targets are
    /// declared over a hundred members further down.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupListMacro",
        LogicMonitor_WebsiteGroupList)]
    [MacroDeprecated]
    LogicMonitor_ServiceGroupList = 200,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupCountMacro",
        LogicMonitor_WebsiteGroupCount)]
    [MacroDeprecated]
    LogicMonitor_ServiceGroupCount = 201,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupPropertyMacro",
        LogicMonitor_WebsiteGroupProperty)]
    LogicMonitor_ServiceGroupProperty = 202,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsitePropertyMacro",
        LogicMonitor_WebsiteProperty)]
    [MacroDeprecated]
    LogicMonitor_ServiceProperty = 203,

    [MacroMapping("ReportMagic.Macros.Macros.Core.SleepMacro")]
    Sleep = 204,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ThrowExceptionMacro")]
    ThrowException = 205,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorGroupListMacro")]
    LogicMonitor_CollectorGroupList = 206,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorGroupPropertyMacro")]
    LogicMonitor_CollectorGroupProperty = 207,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LastMeasurementMacro")]
    LogicMonitor_LastMeasurement = 208,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertAnalysisMacro")]
    LogicMonitor_AlertAnalysis = 209,

    [MacroMapping("ReportMagic.Macros.Macros.UkParliament.UkParliamentPetitionCountMacro")]
    UkParliament_PetitionCount = 210,

    [MacroMapping("ReportMagic.Macros.Macros.UkParliament.UkParliamentPetitionListMacro")]
    UkParliament_PetitionList = 211,

    [MacroMapping("ReportMagic.Macros.Macros.UkParliament.UkParliamentPetitionPropertyMacro")]
    UkParliament_PetitionProperty = 212,

    /// <summary>
    /// ReportMagic_MacroGroupList (213), MacroList (214) and MacroHelp (215) name DrameVo_ members
    /// 732, 733 and 734, which carry the same class names under the DrameVo segment.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.MacroGroupListMacro",
        newMacro: ReportMacroType.DrameVo_MacroGroupList)]
    [MacroDeprecated]
    ReportMagic_MacroGroupList = 213,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.MacroListMacro",
        newMacro: ReportMacroType.DrameVo_MacroList)]
    [MacroDeprecated]
    ReportMagic_MacroList = 214,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.MacroHelpMacro",
        newMacro: ReportMacroType.DrameVo_MacroHelp)]
    [MacroDeprecated]
    ReportMagic_MacroHelp = 215,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertRuleListMacro")]
    LogicMonitor_AlertRuleList = 216,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertRulePropertyMacro")]
    LogicMonitor_AlertRuleProperty = 217,

    [MacroMapping("ReportMagic.Macros.Macros.Time.TimeSpanMacro")]
    TimeSpan = 218,

    /// <summary>
    /// LogicMonitor_DeviceAnalysis (219) is deprecated without a second argument, yet it carries
    /// the same ResourceAnalysisMacro string as LogicMonitor_ResourceAnalysis (676). The only link
    /// between the two is the shared string, not a successor argument.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ResourceAnalysisMacro")]
    [MacroDeprecated]
    LogicMonitor_DeviceAnalysis = 219,

    /// <summary>
    /// Complete (220) and InfiniteLoop (223) are ExcludeEnum entries mapped to Core classes and sit
    /// among ordinary members, so excluded members do not cluster by number.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.CompleteMacro")]
    [ExcludeEnum]
    Complete = 220,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebHtmlMacro")]
    Web_Html = 221,

    /// <summary>
    /// ReportMagic_ReportMacroCount (222) names 735, and ReportMagic_Version (227) below names 736.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportMacroCountMacro",
        newMacro: ReportMacroType.DrameVo_ReportMacroCount)]
    [MacroDeprecated]
    ReportMagic_ReportMacroCount = 222,

    [MacroMapping("ReportMagic.Macros.Macros.Core.InfiniteLoopMacro")]
    [ExcludeEnum]
    InfiniteLoop = 223,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PortalVersionMacro")]
    LogicMonitor_PortalVersion = 224,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogAnalysisMacro")]
    LogicMonitor_LogAnalysis = 225,

    /// <summary>
    /// LogicMonitor_LogoUrl (226) names LogicMonitor_Image (245) positionally, and the two strings
    /// differ (LogoUrlMacro versus ImageMacro), so its successor is a different class, not a
    /// renamed copy.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogoUrlMacro", LogicMonitor_Image)]
    [MacroDeprecated]
    LogicMonitor_LogoUrl = 226,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.VersionMacro",
        newMacro: ReportMacroType.DrameVo_Version)]
    [MacroDeprecated]
    ReportMagic_Version = 227,

    /// <summary>
    /// Business_OrganisationList (228) and Business_OrganisationProperty (229) are ExcludeEnum but
    /// still carry class strings, so exclusion and mapping are independent of each other.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Business.BusinessOrganisationListMacro")]
    [ExcludeEnum]
    Business_OrganisationList = 228,

    [MacroMapping("ReportMagic.Macros.Macros.Business.BusinessOrganisationPropertyMacro")]
    [ExcludeEnum]
    Business_OrganisationProperty = 229,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ThresholdMacro")]
    LogicMonitor_Threshold = 230,

    /// <summary>
    /// ServiceNow_Connection (236) follows LogicMonitor_Threshold (230) after five unused numbers,
    /// 231 to 235. Members with the ServiceNow_ prefix resume later at 586 to 588.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.ConnectionMacro")]
    ServiceNow_Connection = 236,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.ListMacro")]
    ServiceNow_List = 237,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.PropertyMacro")]
    ServiceNow_Property = 238,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.CountMacro")]
    ServiceNow_Count = 239,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.DictionaryMacro")]
    ServiceNow_Dictionary = 240,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AppliesToListMacro")]
    LogicMonitor_AppliesToList = 241,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceGroupListMacro")]
    LogicMonitor_DataSourceGroupList = 242,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceListMacro")]
    LogicMonitor_DataSourceList = 243,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourcePropertyMacro")]
    LogicMonitor_DataSourceProperty = 244,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ImageMacro")]
    LogicMonitor_Image = 245,

    [MacroMapping("ReportMagic.Macros.Macros.Zendesk.ZendeskConnectionMacro")]
    Zendesk_Connection = 246,

    [MacroMapping("ReportMagic.Macros.Macros.Zendesk.ZendeskListMacro")]
    Zendesk_List = 247,

    [MacroMapping("ReportMagic.Macros.Macros.Zendesk.ZendeskPropertyMacro")]
    Zendesk_Property = 248,

    [MacroMapping("ReportMagic.Macros.Macros.Snmp.EnterprisePropertyMacro")]
    Snmp_EnterpriseProperty = 249,

    [MacroMapping("ReportMagic.Macros.Macros.Table.WorldMapMacro")]
    Table_WorldMap = 250,

    /// <summary>
    /// Docker_ImageProperty (251) to Docker_ProcessProperty (253) are deprecated with no successor,
    /// like 112 to 115; together they are the seven deprecated members with that prefix.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Docker.ImagePropertyMacro")]
    [MacroDeprecated]
    Docker_ImageProperty = 251,

    [MacroMapping("ReportMagic.Macros.Macros.Docker.ContainerPropertyMacro")]
    [MacroDeprecated]
    Docker_ContainerProperty = 252,

    [MacroMapping("ReportMagic.Macros.Macros.Docker.ProcessPropertyMacro")]
    [MacroDeprecated]
    Docker_ProcessProperty = 253,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.BlogPropertyMacro")]
    Blogger_BlogProperty = 254,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PostListMacro")]
    Blogger_PostList = 255,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PostPropertyMacro")]
    Blogger_PostProperty = 256,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PostMacro")]
    Blogger_Post = 257,

    /// <summary>
    /// ReportMagic_TopicHelp (258) names DrameVo_TopicHelp (737).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.TopicHelpMacro",
        newMacro: ReportMacroType.DrameVo_TopicHelp)]
    [MacroDeprecated]
    ReportMagic_TopicHelp = 258,

    /// <summary>
    /// Agent_Connection (259) is followed by Agent_SqlTable at 261 and Agent_SqlValue at 263, which
    /// leaves 260 and 262 unused. Agent_ members reappear at 272, 391, 525, 556 and 668 to 673.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Agent.AgentConnectionMacro")]
    Agent_Connection = 259,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlTableMacro")]
    Agent_SqlTable = 261,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlValueMacro")]
    Agent_SqlValue = 263,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlValuesMacro")]
    Agent_SqlValues = 264,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlGraphMacro")]
    Agent_SqlGraph = 265,

    [MacroMapping("ReportMagic.Macros.Macros.ConnectWiseManage.ConnectionMacro")]
    ConnectWiseManage_Connection = 266,

    [MacroMapping("ReportMagic.Macros.Macros.QuickBooks.ConnectionMacro")]
    QuickBooks_Connection = 267,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PageListMacro")]
    Blogger_PageList = 268,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PagePropertyMacro")]
    Blogger_PageProperty = 269,

    [MacroMapping("ReportMagic.Macros.Macros.Blogger.PageMacro")]
    Blogger_Page = 270,

    [MacroMapping("ReportMagic.Macros.Macros.Smtp.ConnectionMacro")]
    Smtp_Connection = 271,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.AgentExecuteMacro")]
    Agent_Execute = 272,

    [MacroMapping("ReportMagic.Macros.Macros.ConnectWiseManage.ListMacro")]
    ConnectWiseManage_List = 273,

    [MacroMapping("ReportMagic.Macros.Macros.ConnectWiseManage.CountMacro")]
    ConnectWiseManage_Count = 274,

    [MacroMapping("ReportMagic.Macros.Macros.ConnectWiseManage.PropertyMacro")]
    ConnectWiseManage_Property = 275,

    [MacroMapping("ReportMagic.Macros.Macros.ConnectWiseManage.DictionaryMacro")]
    ConnectWiseManage_Dictionary = 276,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.ListMacro")]
    AutoTask_List = 277,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.PropertyMacro")]
    AutoTask_Property = 278,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.CountMacro")]
    AutoTask_Count = 279,

    [MacroMapping("ReportMagic.Macros.Macros.Table.GraphMacro")]
    Table_Graph = 280,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataPointListMacro")]
    LogicMonitor_DataPointList = 281,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataPointPropertyMacro")]
    LogicMonitor_DataPointProperty = 282,

    /// <summary>
    /// LogicMonitor_GraphInfoList (283) and GraphInfoProperty (284) name 318 and 319, which are
    /// declared later and repeat their strings; together with 200 to 203, they show that a
    /// successor may sit dozens of members past the deprecated name.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceGraphListMacro",
        LogicMonitor_DataSourceGraphList)]
    [MacroDeprecated]
    LogicMonitor_GraphInfoList = 283,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceGraphPropertyMacro",
        LogicMonitor_DataSourceGraphProperty)]
    [MacroDeprecated]
    LogicMonitor_GraphInfoProperty = 284,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceXmlMacro")]
    LogicMonitor_DataSourceXml = 285,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueListMacro")]
    Jira_IssueList = 286,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssuePropertyMacro")]
    Jira_IssueProperty = 287,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueLastCommentPropertyMacro")]
    Jira_IssueLastCommentProperty = 288,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourceListMacro")]
    LogicMonitor_EventSourceList = 289,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourcePropertyMacro")]
    LogicMonitor_EventSourceProperty = 290,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourceFilterListMacro")]
    LogicMonitor_EventSourceFilterList = 291,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourceFilterPropertyMacro")]
    LogicMonitor_EventSourceFilterProperty = 292,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourceXmlMacro")]
    LogicMonitor_EventSourceXml = 293,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.UserListMacro")]
    Jira_UserList = 294,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.UserPropertyMacro")]
    Jira_UserProperty = 295,

    /// <summary>
    /// ScienceLogicEm7_Connection (296) to ScienceLogicEm7_Dictionary (300) are five consecutive
    /// deprecated members with no successor argument.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ScienceLogicEm7.ConnectionMacro")]
    [MacroDeprecated]
    ScienceLogicEm7_Connection = 296,

    [MacroMapping("ReportMagic.Macros.Macros.ScienceLogicEm7.ListMacro")]
    [MacroDeprecated]
    ScienceLogicEm7_List = 297,

    [MacroMapping("ReportMagic.Macros.Macros.ScienceLogicEm7.CountMacro")]
    [MacroDeprecated]
    ScienceLogicEm7_Count = 298,

    [MacroMapping("ReportMagic.Macros.Macros.ScienceLogicEm7.PropertyMacro")]
    [MacroDeprecated]
    ScienceLogicEm7_Property = 299,

    [MacroMapping("ReportMagic.Macros.Macros.ScienceLogicEm7.DictionaryMacro")]
    [MacroDeprecated]
    ScienceLogicEm7_Dictionary = 300,

    [MacroMapping("ReportMagic.Macros.Macros.Cisco.ConnectionMacro")]
    Cisco_Connection = 301,

    [MacroMapping("ReportMagic.Macros.Macros.Cisco.SerialNumberPropertyMacro")]
    Cisco_SerialNumberProperty = 302,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueCommentListMacro")]
    Jira_IssueCommentList = 303,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueCommentPropertyMacro")]
    Jira_IssueCommentProperty = 304,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.SetReportPropertyMacro")]
    ReportMagic_SetReportProperty = 305,

    /// <summary>
    /// Toggl_Connection (306) starts eleven consecutive members, 306 to 316, with one prefix and
    /// one string segment; Toggl_ProjectReportProperty later takes 450.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ConnectionMacro")]
    Toggl_Connection = 306,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.WorkspaceListMacro")]
    Toggl_WorkspaceList = 307,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.WorkspacePropertyMacro")]
    Toggl_WorkspaceProperty = 308,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ClientListMacro")]
    Toggl_ClientList = 309,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ClientPropertyMacro")]
    Toggl_ClientProperty = 310,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ProjectListMacro")]
    Toggl_ProjectList = 311,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ProjectPropertyMacro")]
    Toggl_ProjectProperty = 312,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.TimeEntryListMacro")]
    Toggl_TimeEntryList = 313,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.TimeEntryPropertyMacro")]
    Toggl_TimeEntryProperty = 314,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.UserListMacro")]
    Toggl_UserList = 315,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.UserPropertyMacro")]
    Toggl_UserProperty = 316,

    /// <summary>
    /// File_LoadVariables (317) is the successor of 3 and 84, both of which carry a different
    /// string, and it is the only member carrying LoadVariablesMacro.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.LoadVariablesMacro")]
    File_LoadVariables = 317,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceGraphListMacro")]
    LogicMonitor_DataSourceGraphList = 318,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DataSourceGraphPropertyMacro")]
    LogicMonitor_DataSourceGraphProperty = 319,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserApiTokenListMacro")]
    LogicMonitor_UserApiTokenList = 320,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UserApiTokenPropertyMacro")]
    LogicMonitor_UserApiTokenProperty = 321,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RecycleBinItemListMacro")]
    LogicMonitor_RecycleBinItemList = 322,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RecycleBinItemPropertyMacro")]
    LogicMonitor_RecycleBinItemProperty = 323,

    /// <summary>
    /// LogicMonitor_WebsiteList (324) is the end of two chains, 80 → 324 and 166 → 80 → 324, and is
    /// not deprecated itself. WebsiteCount (326), WebsiteGroupList (327), WebsiteGroupProperty
    /// (328) and WebsiteGroupCount (329) are likewise named in the second argument of members in
    /// the 80s and 200s.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteListMacro")]
    LogicMonitor_WebsiteList = 324,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsitePropertyMacro")]
    LogicMonitor_WebsiteProperty = 325,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteCountMacro")]
    LogicMonitor_WebsiteCount = 326,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupListMacro")]
    LogicMonitor_WebsiteGroupList = 327,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupPropertyMacro")]
    LogicMonitor_WebsiteGroupProperty = 328,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupCountMacro")]
    LogicMonitor_WebsiteGroupCount = 329,

    [MacroMapping("ReportMagic.Macros.Macros.Table.RowCountMacro")]
    Table_RowCount = 330,

    [MacroMapping("ReportMagic.Macros.Macros.Table.ColumnCountMacro")]
    Table_ColumnCount = 331,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AppliesToFunctionListMacro")]
    LogicMonitor_AppliesToFunctionList = 332,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AppliesToFunctionPropertyMacro")]
    LogicMonitor_AppliesToFunctionProperty = 333,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SnmpSysOidMapListMacro")]
    LogicMonitor_SnmpSysOidMapList = 334,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SnmpSysOidMapPropertyMacro")]
    LogicMonitor_SnmpSysOidMapProperty = 335,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.JobMonitorListMacro")]
    LogicMonitor_JobMonitorList = 336,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.JobMonitorPropertyMacro")]
    LogicMonitor_JobMonitorProperty = 337,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigSourceListMacro")]
    LogicMonitor_ConfigSourceList = 338,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigSourcePropertyMacro")]
    LogicMonitor_ConfigSourceProperty = 339,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PropertySourceListMacro")]
    LogicMonitor_PropertySourceList = 340,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PropertySourcePropertyMacro")]
    LogicMonitor_PropertySourceProperty = 341,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogicModuleMetadataPropertyMacro")]
    LogicMonitor_LogicModuleMetadataProperty = 342,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.NetscanListMacro")]
    LogicMonitor_NetscanList = 343,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.NetscanPropertyMacro")]
    LogicMonitor_NetscanProperty = 344,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ReportGroupListMacro")]
    LogicMonitor_ReportGroupList = 345,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ReportGroupPropertyMacro")]
    LogicMonitor_ReportGroupProperty = 346,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ReportListMacro")]
    LogicMonitor_ReportList = 347,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ReportPropertyMacro")]
    LogicMonitor_ReportProperty = 348,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.NetscanGroupListMacro")]
    LogicMonitor_NetscanGroupList = 349,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.NetscanGroupPropertyMacro")]
    LogicMonitor_NetscanGroupProperty = 350,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.FinancialInformationMacro")]
    LogicMonitor_FinancialInformation = 351,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PaymentInformationMacro")]
    LogicMonitor_PaymentInformation = 352,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigSourceGroupListMacro")]
    LogicMonitor_ConfigSourceGroupList = 353,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EventSourceGroupListMacro")]
    LogicMonitor_EventSourceGroupList = 354,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PropertySourceGroupListMacro")]
    LogicMonitor_PropertySourceGroupList = 355,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EscalationChainListMacro")]
    LogicMonitor_EscalationChainList = 356,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EscalationChainPropertyMacro")]
    LogicMonitor_EscalationChainProperty = 357,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RecipientGroupListMacro")]
    LogicMonitor_RecipientGroupList = 358,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.RecipientGroupPropertyMacro")]
    LogicMonitor_RecipientGroupProperty = 359,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SingleSignOnPropertyMacro")]
    LogicMonitor_SingleSignOnProperty = 360,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.NewUserMessagePropertyMacro")]
    LogicMonitor_NewUserMessageProperty = 361,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UnmonitoredDeviceListMacro")]
    LogicMonitor_UnmonitoredDeviceList = 362,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.UnmonitoredDevicePropertyMacro")]
    LogicMonitor_UnmonitoredDeviceProperty = 363,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogicModuleUpdateListMacro")]
    LogicMonitor_LogicModuleUpdateList = 364,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogicModuleUpdatePropertyMacro")]
    LogicMonitor_LogicModuleUpdateProperty = 365,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.IntegrationListMacro")]
    LogicMonitor_IntegrationList = 366,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.IntegrationPropertyMacro")]
    LogicMonitor_IntegrationProperty = 367,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardGroupListMacro")]
    LogicMonitor_DashboardGroupList = 368,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardGroupPropertyMacro")]
    LogicMonitor_DashboardGroupProperty = 369,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardListMacro")]
    LogicMonitor_DashboardList = 370,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardPropertyMacro")]
    LogicMonitor_DashboardProperty = 371,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigCheckListMacro")]
    LogicMonitor_ConfigCheckList = 372,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigCheckPropertyMacro")]
    LogicMonitor_ConfigCheckProperty = 373,

    /// <summary>
    /// File_Csv_Table (374) is the one member among the three carrying CsvTableMacro that is not
    /// deprecated, and it is the successor named by both 2 and 83.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.File.CsvTableMacro")]
    File_Csv_Table = 374,

    [MacroMapping("ReportMagic.Macros.Macros.File.CsvRowCountMacro")]
    File_Csv_RowCount = 375,

    [MacroMapping("ReportMagic.Macros.Macros.File.CsvRowMacro")]
    File_Csv_Row = 376,

    [MacroMapping("ReportMagic.Macros.Macros.File.XlsxTableMacro")]
    File_Xlsx_Table = 377,

    [MacroMapping("ReportMagic.Macros.Macros.File.XlsxRowCountMacro")]
    File_Xlsx_RowCount = 378,

    [MacroMapping("ReportMagic.Macros.Macros.File.XlsxRowMacro")]
    File_Xlsx_Row = 379,

    /// <summary>
    /// Members with the List_ prefix are spread from 183 to 593: 183–188, 380, 386–388, 410,
    /// 417–418, 424, 429, 440, 519, 534, 548 and 593.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.List.ListRangeMacro")]
    List_Range = 380,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EscalationChainDestinationListMacro")]
    LogicMonitor_EscalationChainDestinationList = 381,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.EscalationChainDestinationPropertyMacro")]
    LogicMonitor_EscalationChainDestinationProperty = 382,

    [MacroMapping("ReportMagic.Macros.Macros.File.XlsxCellMacro")]
    File_Xlsx_Cell = 383,

    /// <summary>
    /// List_Table (386) follows File_Xlsx_Cell (383), which leaves 384 and 385 unused.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.List.ListTableMacro")]
    List_Table = 386,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListGraphMacro")]
    List_Graph = 387,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListAddMacro")]
    List_Add = 388,

    [MacroMapping("ReportMagic.Macros.Macros.Core.IncMacro")]
    Inc = 389,

    [MacroMapping("ReportMagic.Macros.Macros.Core.CommentMacro")]
    Comment = 390,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlListMacro")]
    Agent_SqlList = 391,

    [MacroMapping("ReportMagic.Macros.Macros.SolarWinds.ConnectionMacro")]
    SolarWinds_Connection = 392,

    [MacroMapping("ReportMagic.Macros.Macros.SolarWinds.SqlListMacro")]
    SolarWinds_SqlList = 393,

    [MacroMapping("ReportMagic.Macros.Macros.SolarWinds.SqlTableMacro")]
    SolarWinds_SqlTable = 394,

    [MacroMapping("ReportMagic.Macros.Macros.Table.SortMacro")]
    Table_Sort = 395,

    [MacroMapping("ReportMagic.Macros.Macros.Table.DeleteMacro")]
    Table_Delete = 396,

    /// <summary>
    /// ReportMagic_ConnectionProperty (397) names DrameVo_ConnectionProperty (739).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ConnectionPropertyMacro",
        newMacro: ReportMacroType.DrameVo_ConnectionProperty)]
    [MacroDeprecated]
    ReportMagic_ConnectionProperty = 397,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.InstanceAnalysisMacro")]
    LogicMonitor_InstanceAnalysis = 398,

    /// <summary>
    /// Cache_Get (399) starts seven consecutive Cache members, 399 to 405, all mapped to the Cache
    /// segment and distinct from the Core classes behind IsSet (110) and Unset (111).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Cache.GetMacro")]
    Cache_Get = 399,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.ExpiresMacro")]
    Cache_Expires = 400,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.ListMacro")]
    Cache_List = 401,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.CountMacro")]
    Cache_Count = 402,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.SetMacro")]
    Cache_Set = 403,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.UnsetMacro")]
    Cache_Unset = 404,

    [MacroMapping("ReportMagic.Macros.Macros.Cache.IsSetMacro")]
    Cache_IsSet = 405,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.SummaryValueMacro")]
    AutoTask_SummaryValue = 406,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.FieldPropertyMacro")]
    AutoTask_FieldProperty = 407,

    [MacroMapping("ReportMagic.Macros.Macros.AutoTask.FieldListMacro")]
    AutoTask_FieldList = 408,

    [MacroMapping("ReportMagic.Macros.Macros.Table.SaveMacro")]
    Table_Save = 409,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListWhereMacro")]
    List_Where = 410,

    [MacroMapping("ReportMagic.Macros.Macros.Time.IsInWorkHoursMacro")]
    DateTime_IsInWorkHours = 411,

    [MacroMapping("ReportMagic.Macros.Macros.Salesforce.ConnectionMacro")]
    Salesforce_Connection = 412,

    [MacroMapping("ReportMagic.Macros.Macros.Salesforce.ListMacro")]
    Salesforce_List = 413,

    [MacroMapping("ReportMagic.Macros.Macros.Salesforce.PropertyMacro")]
    Salesforce_Property = 414,

    [MacroMapping("ReportMagic.Macros.Macros.Core.SubstringMacro")]
    Substring = 415,

    [MacroMapping("ReportMagic.Macros.Macros.Time.WorkHoursDurationMacro")]
    DateTime_WorkHoursDuration = 416,

    [MacroMapping("ReportMagic.Macros.Macros.List.SummaryValueMacro")]
    List_SummaryValue = 417,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListSelectMacro")]
    List_Select = 418,

    /// <summary>
    /// The string for Certify_Connection (419) ends in .Connection with no Macro suffix, and the
    /// string for Google_Connection (492) ends in GoogleConnection, also without it.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Certify.Connection")]
    Certify_Connection = 419,

    [MacroMapping("ReportMagic.Macros.Macros.Certify.DepartmentListMacro")]
    Certify_DepartmentList = 420,

    [MacroMapping("ReportMagic.Macros.Macros.Certify.DepartmentPropertyMacro")]
    Certify_DepartmentProperty = 421,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.BigNumberWidgetValuesMacro")]
    LogicMonitor_BigNumberWidgetValues = 422,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SlaWidgetValuesMacro")]
    LogicMonitor_SlaWidgetValues = 423,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListIndicesOfMacro")]
    List_IndicesOf = 424,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorVersionListMacro")]
    LogicMonitor_CollectorVersionList = 425,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorVersionPropertyMacro")]
    LogicMonitor_CollectorVersionProperty = 426,

    [MacroMapping("ReportMagic.Macros.Macros.Slack.ConnectionMacro")]
    Slack_Connection = 427,

    [MacroMapping("ReportMagic.Macros.Macros.Slack.MessageMacro")]
    Slack_Message = 428,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListDuplicatesMacro")]
    List_Duplicates = 429,

    /// <summary>
    /// ReportMagic_FeedbackProperty (430) and ReportMagic_FeedbackList (431) name 740 and 741.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.FeedbackPropertyMacro",
        newMacro: ReportMacroType.DrameVo_FeedbackProperty)]
    [MacroDeprecated]
    ReportMagic_FeedbackProperty = 430,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.FeedbackListMacro",
        newMacro: ReportMacroType.DrameVo_FeedbackList)]
    [MacroDeprecated]
    ReportMagic_FeedbackList = 431,

    [MacroMapping("ReportMagic.Macros.Macros.Dictionary.DictionaryKeysMacro")]
    Dictionary_Keys = 432,

    [MacroMapping("ReportMagic.Macros.Macros.Dictionary.DictionaryItemMacro")]
    Dictionary_Item = 433,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ColorMacro")]
    Color = 434,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SummaryValueListMacro")]
    LogicMonitor_SummaryValueList = 435,

    [MacroMapping("ReportMagic.Macros.Macros.Table.TableFormatMacro")]
    Table_Format = 436,

    [MacroMapping("ReportMagic.Macros.Macros.File.FileExecuteMacro")]
    File_Execute = 437,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardWidgetListMacro")]
    LogicMonitor_DashboardWidgetList = 438,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardWidgetPropertyMacro")]
    LogicMonitor_DashboardWidgetProperty = 439,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListAnalysisMacro")]
    List_Analysis = 440,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WidgetStatusMacro")]
    LogicMonitor_WidgetStatus = 441,

    /// <summary>
    /// Meraki_ members are spread across 442–449, 455–463, 495–504, 506, 532–533, 566, 677, 751 and
    /// 755, with other prefixes between them.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Meraki.ConnectionMacro")]
    Meraki_Connection = 442,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationListMacro")]
    Meraki_OrganizationList = 443,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationPropertyMacro")]
    Meraki_OrganizationProperty = 444,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkListMacro")]
    Meraki_NetworkList = 445,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkPropertyMacro")]
    Meraki_NetworkProperty = 446,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkDeviceListMacro")]
    Meraki_NetworkDeviceList = 447,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.DevicePropertyMacro")]
    Meraki_DeviceProperty = 448,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.CameraImageMacro")]
    Meraki_CameraImage = 449,

    [MacroMapping("ReportMagic.Macros.Macros.Toggl.ProjectReportPropertyMacro")]
    Toggl_ProjectReportProperty = 450,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.AttachmentListMacro")]
    Jira_AttachmentList = 451,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.AttachmentPropertyMacro")]
    Jira_AttachmentProperty = 452,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.AttachmentImageMacro")]
    Jira_AttachmentImage = 453,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.LastImageMacro")]
    Jira_LastImage = 454,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationInventoryListMacro")]
    Meraki_OrganizationInventoryList = 455,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationLicenseStatePropertyMacro")]
    Meraki_OrganizationLicenseStateProperty = 456,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationDeviceListMacro")]
    Meraki_OrganizationDeviceList = 457,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationDeviceLicenseListMacro")]
    Meraki_OrganizationDeviceLicenseList = 458,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.DeviceUplinkPropertyMacro")]
    Meraki_DeviceUplinkProperty = 459,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationDeviceListStatusPropertyMacro")]
    Meraki_OrganizationDeviceListStatusProperty = 460,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationDeviceLicensePropertyMacro")]
    Meraki_OrganizationDeviceLicenseProperty = 461,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkSwitchPortsListMacro")]
    Meraki_NetworkSwitchPortsList = 462,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkSwitchStackListMacro")]
    Meraki_NetworkSwitchStackList = 463,

    /// <summary>
    /// LogicMonitor_ConfigSourceXml (465) leaves 464 unused.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConfigSourceXmlMacro")]
    LogicMonitor_ConfigSourceXml = 465,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.PropertySourceJsonMacro")]
    LogicMonitor_PropertySourceJson = 466,

    /// <summary>
    /// Cisco_FirmwareVersionProperty (488) follows 466, which leaves 467 to 487 unused; at 21
    /// numbers, this is the widest gap in the enum.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Cisco.FirmwareVersionPropertyMacro")]
    Cisco_FirmwareVersionProperty = 488,

    [MacroMapping("ReportMagic.Macros.Macros.CiscoDnaCenter.ConnectionMacro")]
    CiscoDnaCenter_Connection = 489,

    [MacroMapping("ReportMagic.Macros.Macros.CiscoDnaCenter.SitePropertyMacro")]
    CiscoDnaCenter_SiteProperty = 490,

    [MacroMapping("ReportMagic.Macros.Macros.CiscoDnaCenter.SiteListMacro")]
    CiscoDnaCenter_SiteList = 491,

    [MacroMapping("ReportMagic.Macros.Macros.Google.GoogleConnection")]
    Google_Connection = 492,

    /// <summary>
    /// ReportMagic_UserList (493) names 742, and the next member starts at 495, which leaves 494
    /// unused.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.UserListMacro",
        newMacro: ReportMacroType.DrameVo_UserList)]
    [MacroDeprecated]
    ReportMagic_UserList = 493,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkConnectionStatsPropertyMacro")]
    Meraki_WirelessNetworkConnectionStatsProperty = 495,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkClientConnectionStatsPropertyMacro")]
    Meraki_WirelessNetworkClientConnectionStatsProperty = 496,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkDeviceConnectionStatsPropertyMacro")]
    Meraki_WirelessNetworkDeviceConnectionStatsProperty = 497,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkClientsConnectionStatsListMacro")]
    Meraki_WirelessNetworkClientsConnectionStatsList = 498,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkDevicesConnectionStatsListMacro")]
    Meraki_WirelessNetworkDevicesConnectionStatsList = 499,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkLatencyListMacro")]
    Meraki_WirelessNetworkLatencyList = 500,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkClientLatencyListMacro")]
    Meraki_WirelessNetworkClientLatencyList = 501,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkDeviceLatencyListMacro")]
    Meraki_WirelessNetworkDeviceLatencyList = 502,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkClientsLatencyListMacro")]
    Meraki_WirelessNetworkClientsLatencyList = 503,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.WirelessNetworkDevicesLatencyListMacro")]
    Meraki_WirelessNetworkDevicesLatencyList = 504,

    /// <summary>
    /// ReportMagic_ConnectionStatusProperty (505) names 743.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ConnectionStatusPropertyMacro",
        newMacro: ReportMacroType.DrameVo_ConnectionStatusProperty)]
    [MacroDeprecated]
    ReportMagic_ConnectionStatusProperty = 505,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkClientListMacro")]
    Meraki_NetworkClientList = 506,

    [MacroMapping("ReportMagic.Macros.Macros.Document.SetPropertiesMacro")]
    Document_SetProperties = 507,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebQueryMacro")]
    Web_Query = 508,

    /// <summary>
    /// ReportMagic_GlobalSettingProperty (509) names 744.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.GlobalSettingPropertyMacro",
        newMacro: ReportMacroType.DrameVo_GlobalSettingProperty)]
    [MacroDeprecated]
    ReportMagic_GlobalSettingProperty = 509,

    /// <summary>
    /// MicrosoftDataverse_ members take 510–513, 523 and 662–663.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.MicrosoftDataverseConnectionMacro")]
    MicrosoftDataverse_Connection = 510,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.PropertyMacro")]
    MicrosoftDataverse_Property = 511,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.ListMacro")]
    MicrosoftDataverse_List = 512,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.CountMacro")]
    MicrosoftDataverse_Count = 513,

    [MacroMapping("ReportMagic.Macros.Macros.Core.SectionMacro")]
    Section = 514,

    [MacroMapping("ReportMagic.Macros.Macros.Dictionary.DictionaryValuesMacro")]
    Dictionary_Values = 515,

    [MacroMapping("ReportMagic.Macros.Macros.Table.MergeCellsMacro")]
    Table_MergeCells = 516,

    [MacroMapping("ReportMagic.Macros.Macros.Core.LinearRegressionMacro")]
    LinearRegression = 517,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ForecastMacro")]
    LogicMonitor_Forecast = 518,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListGroupByMacro")]
    List_GroupBy = 519,

    [MacroMapping("ReportMagic.Macros.Macros.QuickBooks.PropertyMacro")]
    QuickBooks_Property = 520,

    [MacroMapping("ReportMagic.Macros.Macros.Core.WarningMacro")]
    Warning = 521,

    [MacroMapping("ReportMagic.Macros.Macros.File.CsvCellMacro")]
    File_Csv_Cell = 522,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.EntityDefinitionsListMacro")]
    MicrosoftDataverse_EntityDefinitionsList = 523,

    /// <summary>
    /// ReportMagic_SystemProperty (524) names 745.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.SystemPropertyMacro",
        newMacro: ReportMacroType.DrameVo_SystemProperty)]
    [MacroDeprecated]
    ReportMagic_SystemProperty = 524,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.PropertyMacro")]
    Agent_Property = 525,

    /// <summary>
    /// Object (526), Array_Count (529) and Array (530) map to Core classes, while Object_Property
    /// (527), Object_ArrayCount (528) and Object_Type (531) map to the Object segment. So
    /// ArrayCountMacro appears under two segments, one for 528 and one for 529. Written as
    /// ReportMacroType.Object or ReportMacroType.Array, these members do not clash with the System
    /// types.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.ObjectMacro")]
    Object = 526,

    [MacroMapping("ReportMagic.Macros.Macros.Object.PropertyMacro")]
    Object_Property = 527,

    [MacroMapping("ReportMagic.Macros.Macros.Object.ArrayCountMacro")]
    Object_ArrayCount = 528,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ArrayCountMacro")]
    Array_Count = 529,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ArrayMacro")]
    Array = 530,

    [MacroMapping("ReportMagic.Macros.Macros.Object.TypeMacro")]
    Object_Type = 531,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.ConfigurationChangeListMacro")]
    Meraki_ConfigurationChangeList = 532,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.NetworkEventListMacro")]
    Meraki_NetworkEventList = 533,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListDequeueMacro")]
    List_Dequeue = 534,

    /// <summary>
    /// Database_Connection (535) starts six consecutive Database members, 535 to 540.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Database.ConnectionMacro")]
    Database_Connection = 535,

    [MacroMapping("ReportMagic.Macros.Macros.Database.DatabaseValueMacro")]
    Database_Value = 536,

    [MacroMapping("ReportMagic.Macros.Macros.Database.DatabaseValuesMacro")]
    Database_Values = 537,

    [MacroMapping("ReportMagic.Macros.Macros.Database.DatabaseListMacro")]
    Database_List = 538,

    [MacroMapping("ReportMagic.Macros.Macros.Database.DatabaseTableMacro")]
    Database_Table = 539,

    [MacroMapping("ReportMagic.Macros.Macros.Database.DatabaseGraphMacro")]
    Database_Graph = 540,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.SetPropertyMacro")]
    Shape_SetProperty = 541,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.DeleteMacro")]
    Shape_Delete = 542,

    /// <summary>
    /// ZohoDesk_Connection (544) follows Shape_Delete (542), which leaves 543 unused.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Zoho.ZohoConnectionMacro")]
    ZohoDesk_Connection = 544,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftGraph.MicrosoftGraphConnectionMacro")]
    MicrosoftGraph_Connection = 545,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftGraph.QueryMacro")]
    MicrosoftGraph_Query = 546,

    [MacroMapping("ReportMagic.Macros.Macros.Web.ConnectionMacro")]
    Web_Connection = 547,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListSelectColumnsMacro")]
    List_SelectColumns = 548,

    [MacroMapping("ReportMagic.Macros.Macros.Variable.PropertyMacro")]
    Variable_Property = 549,

    [MacroMapping("ReportMagic.Macros.Macros.Variable.ListMacro")]
    Variable_List = 550,

    [MacroMapping("ReportMagic.Macros.Macros.Core.DeleteMacro")]
    Delete = 551,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ExecuteMacro")]
    Execute = 552,

    [MacroMapping("ReportMagic.Macros.Macros.Cherwell.CherwellConnectionMacro")]
    Cherwell_Connection = 553,

    [MacroMapping("ReportMagic.Macros.Macros.Cherwell.BusinessObjectSummaryMacro")]
    Cherwell_BusinessObjectSummary = 554,

    [MacroMapping("ReportMagic.Macros.Macros.Cherwell.BusinessObjectListMacro")]
    Cherwell_BusinessObjectList = 555,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.SqlAnalysisMacro")]
    Agent_SqlAnalysis = 556,

    [MacroMapping("ReportMagic.Macros.Macros.File.LoadListMacro")]
    File_LoadList = 557,

    [MacroMapping("ReportMagic.Macros.Macros.Sql.AnalysisMacro")]
    Sql_Analysis = 558,

    [MacroMapping("ReportMagic.Macros.Macros.Graph.UpdateMacro")]
    Graph_Update = 559,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.InsertMarkupMacro")]
    Jira_InsertMarkup = 560,

    /// <summary>
    /// Debugger_Table (561) through Debugger_ClearLogs (564) use the Debugger segment and are not
    /// excluded, unlike Debug (68).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Debugger.TableMacro")]
    Debugger_Table = 561,

    [MacroMapping("ReportMagic.Macros.Macros.Debugger.EnableMacro")]
    Debugger_Enable = 562,

    [MacroMapping("ReportMagic.Macros.Macros.Debugger.DisableMacro")]
    Debugger_Disable = 563,

    [MacroMapping("ReportMagic.Macros.Macros.Debugger.ClearLogsMacro")]
    Debugger_ClearLogs = 564,

    [MacroMapping("ReportMagic.Macros.Macros.Slide.DeleteMacro")]
    Slide_Delete = 565,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.EndOfLifeMacro")]
    Meraki_EndOfLife = 566,

    [MacroMapping("ReportMagic.Macros.Macros.Kroki.KrokiImageMacro")]
    Kroki_Image = 567,

    [MacroMapping("ReportMagic.Macros.Macros.Cherwell.BusinessObjectDefinitionListMacro")]
    Cherwell_BusinessObjectDefinitionList = 568,

    [MacroMapping("ReportMagic.Macros.Macros.Cherwell.BusinessObjectSchemaMacro")]
    Cherwell_BusinessObjectSchema = 569,

    [MacroMapping("ReportMagic.Macros.Macros.Object.UnpackMacro")]
    Object_Unpack = 570,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.QueryMacro")]
    LogicMonitor_Query = 571,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.TimeInStateMacro")]
    Jira_TimeInState = 572,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.StatusListMacro")]
    Jira_StatusList = 573,

    [MacroMapping("ReportMagic.Macros.Macros.OpenAi.ConnectionMacro")]
    OpenAi_Connection = 574,

    [MacroMapping("ReportMagic.Macros.Macros.OpenAi.OpenAiCompleteMacro")]
    OpenAi_Complete = 575,

    [MacroMapping("ReportMagic.Macros.Macros.OpenAi.OpenAiAnswerMacro")]
    OpenAi_Answer = 576,

    [MacroMapping("ReportMagic.Macros.Macros.OpenAi.OpenAiImageMacro")]
    OpenAi_Image = 577,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ClearCacheMacro")]
    LogicMonitor_ClearCache = 578,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueResponseTimeMacro")]
    Jira_IssueResponseTime = 579,

    [MacroMapping("ReportMagic.Macros.Macros.Gravatar.GravatarImageMacro")]
    Gravatar_Image = 580,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.LogItemListMacro")]
    LogicMonitor_LogItemList = 581,

    /// <summary>
    /// ReportMagic_ReportConnectionSummary (582) names 746.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ReportConnectionSummaryMacro",
        newMacro: ReportMacroType.DrameVo_ReportConnectionSummary)]
    [MacroDeprecated]
    ReportMagic_ReportConnectionSummary = 582,


    [MacroMapping("ReportMagic.Macros.Macros.Core.StopMacro")]
    Stop = 583,

    [MacroMapping("ReportMagic.Macros.Macros.File.LoadObjectMacro")]
    File_LoadObject = 584,

    [MacroMapping("ReportMagic.Macros.Macros.Jira.IssueAnalysisMacro")]
    Jira_IssueAnalysis = 585,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.ServiceNowCreateMacro")]
    ServiceNow_Create = 586,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.ServiceNowUpdateMacro")]
    ServiceNow_Update = 587,

    [MacroMapping("ReportMagic.Macros.Macros.ServiceNow.ServiceNowDeleteMacro")]
    ServiceNow_Delete = 588,

    /// <summary>
    /// EndForEachMarker (589), EndIfMarker (609), WhileIterationMarker (718) and EndWhileMarker
    /// (719) are ExcludeEnum, and each has its own class string.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.EndForEachMarkerMacro")]
    [ExcludeEnum]
    EndForEachMarker = 589,

    [MacroMapping("ReportMagic.Macros.Macros.DataMagic.DataMagicSyncMacro")]
    DataMagic_Sync = 590,

    [MacroMapping("ReportMagic.Macros.Macros.Core.ConvertMacro")]
    Convert = 591,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.FormatMacro")]
    Shape_Format = 592,

    [MacroMapping("ReportMagic.Macros.Macros.List.ListFirstMacro")]
    List_First = 593,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.HideMacro")]
    Shape_Hide = 594,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.CloneMacro")]
    Shape_Clone = 595,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.SetTextMacro")]
    Shape_SetText = 596,

    [MacroMapping("ReportMagic.Macros.Macros.Shape.AddMacro")]
    Shape_Add = 597,

    [MacroMapping("ReportMagic.Macros.Macros.Core.RandomMacro")]
    Random = 598,

    [MacroMapping("ReportMagic.Macros.Macros.File.FileEmbedMacro")]
    File_Embed = 599,

    [MacroMapping("ReportMagic.Macros.Macros.Xlsx.EmbedMacro")]
    Xlsx_Embed = 600,

    /// <summary>
    /// Function_Define (601) and Function_Call (602) map to the Function segment. EndFunction
    /// (603), right after them, is ExcludeEnum and is the only member mapped to
    /// OutOfOrderFunctionMacro.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Function.DefineMacro")]
    Function_Define = 601,

    [MacroMapping("ReportMagic.Macros.Macros.Function.CallMacro")]
    Function_Call = 602,

    [MacroMapping("ReportMagic.Macros.Macros.Function.OutOfOrderFunctionMacro")]
    [ExcludeEnum]
    EndFunction = 603,

    [MacroMapping("ReportMagic.Macros.Macros.Function.FunctionEndMarkerMacro")]
    FunctionEndMarker = 604,

    /// <summary>
    /// ReportMagic_BadgeList (605) names DrameVo_BadgeList (747).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.BadgeListMacro",
        newMacro: ReportMacroType.DrameVo_BadgeList)]
    [MacroDeprecated]
    ReportMagic_BadgeList = 605,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.HistoricSdtListMacro")]
    LogicMonitor_HistoricSdtList = 606,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.SdtPercentageMacro")]
    LogicMonitor_SdtPercentage = 607,

    /// <summary>
    /// The string for JArray_Table (608) spells its segment Jarray, which differs in case from the
    /// member name, so deriving the string from the member name would not reproduce it.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Jarray.TableMacro")]
    JArray_Table = 608,

    [MacroMapping("ReportMagic.Macros.Macros.Core.EndIfMarkerMacro")]
    [ExcludeEnum]
    EndIfMarker = 609,

    // LM Collector Macros
    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.CollectorExecuteMacro")]
    LogicMonitor_CollectorExecute = 610,

    [MacroMapping("ReportMagic.Macros.Macros.File.LoadStringMacro")]
    File_LoadString = 611,

    [MacroMapping("ReportMagic.Macros.Macros.Slide.RepeatMacro")]
    Slide_Repeat = 612,

    [MacroMapping("ReportMagic.Macros.Macros.HubSpot.ConnectionMacro")]
    HubSpot_Connection = 613,

    [MacroMapping("ReportMagic.Macros.Macros.HubSpot.ListMacro")]
    HubSpot_List = 614,

    [MacroMapping("ReportMagic.Macros.Macros.Object.UnpackVariablesMacro")]
    Object_UnpackVariables = 615,

    [MacroMapping("ReportMagic.Macros.Macros.Core.StopwatchMacro")]
    Stopwatch = 616,

    /// <summary>
    /// CloudHealth_Connection (617) starts fifteen consecutive members, 617 to 631, with one prefix
    /// and one string segment.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.ConnectionMacro")]
    CloudHealth_Connection = 617,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.QueryMacro")]
    CloudHealth_Query = 618,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.OrganisationListMacro")]
    CloudHealth_OrganisationList = 619,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AssetListMacro")]
    CloudHealth_AssetList = 620,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AwsAccountDetailsMacro")]
    CloudHealth_AwsAccountDetails = 621,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.CustomerListMacro")]
    CloudHealth_CustomerList = 622,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AvailableReportsListMacro")]
    CloudHealth_AvailableReportsList = 623,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.OrganisationAccountsListMacro")]
    CloudHealth_OrganisationAccountsList = 624,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AwsAccountsListMacro")]
    CloudHealth_AwsAccountsList = 625,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AssetDetailsMacro")]
    CloudHealth_AssetDetails = 626,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AvailableReportOptionsMacro")]
    CloudHealth_AvailableReportOptions = 627,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.AvailableReportDimensionsMacro")]
    CloudHealth_AvailableReportDimensions = 628,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.CustomerStatementDetailsMacro")]
    CloudHealth_CustomerStatementDetails = 629,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.CustomerDetailsMacro")]
    CloudHealth_CustomerDetails = 630,

    [MacroMapping("ReportMagic.Macros.Macros.CloudHealth.CustomerReportDetailsMacro")]
    CloudHealth_CustomerReportDetails = 631,

    /// <summary>
    /// Graph_DeleteData (632), Graph_RenameData (633) and Graph_AddData (634) share the Graph
    /// segment with Graph_Update (559), which sits much earlier.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Graph.DeleteDataMacro")]
    Graph_DeleteData = 632,

    [MacroMapping("ReportMagic.Macros.Macros.Graph.RenameDataMacro")]
    Graph_RenameData = 633,

    [MacroMapping("ReportMagic.Macros.Macros.Graph.AddDataMacro")]
    Graph_AddData = 634,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceConfigSourceInstanceListMacro")]
    LogicMonitor_DeviceConfigSourceInstanceList = 635,

    [MacroMapping("ReportMagic.Macros.Macros.Cisco.SoftwareSuggestionListMacro")]
    Cisco_SoftwareSuggestionList = 636,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConvertToLiveWidgetMacro")]
    LogicMonitor_ConvertToLiveWidget = 637,

    [MacroMapping("ReportMagic.Macros.Macros.Cisco.SecurityAdvisoryListMacro")]
    Cisco_SecurityAdvisoryList = 638,

    [MacroMapping("ReportMagic.Macros.Macros.File.FileInsertMacro")]
    File_Insert = 639,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AlertStatusMacro")]
    LogicMonitor_AlertStatus = 640,

    [MacroMapping("ReportMagic.Macros.Macros.File.CopyMacro")]
    File_Copy = 641,

    [MacroMapping("ReportMagic.Macros.Macros.File.CopyOutputFilesMacro")]
    File_CopyOutputFiles = 642,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ConnectionApiTokenMacro")]
    LogicMonitor_ConnectionApiToken = 643,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DashboardMacro")]
    LogicMonitor_Dashboard = 644,

    [MacroMapping("ReportMagic.Macros.Macros.Web.WebScreenshotMacro")]
    Web_Screenshot = 645,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureConnectionMacro")]
    Azure_Connection = 646,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureLogAnalyticsQueryMacro")]
    Azure_LogAnalyticsQuery = 647,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureLogAnalyticsGraphMacro")]
    Azure_LogAnalyticsGraph = 648,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureLogAnalyticsTableMacro")]
    Azure_LogAnalyticsTable = 649,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureLogAnalyticsScalarMacro")]
    Azure_LogAnalyticsScalar = 650,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSentinelAlertRuleListMacro")]
    Azure_SentinelAlertRuleList = 651,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSentinelConnectorListMacro")]
    Azure_SentinelConnectorList = 652,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSentinelIncidentListMacro")]
    Azure_SentinelIncidentList = 653,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSentinelThreatIndicatorListMacro")]
    Azure_SentinelThreatIndicatorList = 654,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSentinelThreatIndicatorMetricListMacro")]
    Azure_SentinelThreatIndicatorMetricList = 655,

    [MacroMapping("ReportMagic.Macros.Macros.Slide.LinkMacro")]
    Slide_Link = 656,

    [MacroMapping("ReportMagic.Macros.Macros.Slide.MoveToMacro")]
    Slide_MoveTo = 657,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.DeviceSlaWidgetPropertyMacro")]
    LogicMonitor_DeviceSlaWidgetProperty = 658,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureSubscriptionListMacro")]
    Azure_SubscriptionList = 659,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureResourceGroupListMacro")]
    Azure_ResourceGroupList = 660,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureResourceListMacro")]
    Azure_ResourceList = 661,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.EntityListMacro")]
    MicrosoftDataverse_EntityList = 662,

    [MacroMapping("ReportMagic.Macros.Macros.MicrosoftDataverse.EntityPropertyListMacro")]
    MicrosoftDataverse_EntityPropertyList = 663,

    [MacroMapping("ReportMagic.Macros.Macros.Variable.ImageMacro")]
    Variable_Image = 664,

    [MacroMapping("ReportMagic.Macros.Macros.Core.InsertTableCellImageMacro")]
    InsertTableCellImage = 665,

    [MacroMapping("ReportMagic.Macros.Macros.Azure.AzureResourcePropertiesMacro")]
    Azure_ResourceProperties = 666,

    [MacroMapping("ReportMagic.Macros.Macros.Slide.DeleteSectionMacro")]
    Slide_DeleteSection = 667,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.MonitorMagicNodeTypeListMacro")]
    Agent_MonitorMagicNodeTypeList = 668,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.MonitorMagicNodeListMacro")]
    Agent_MonitorMagicNodeList = 669,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.MonitorMagicNodePropertyListMacro")]
    Agent_MonitorMagicNodePropertyList = 670,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.MonitorMagicNodeMeasurementListMacro")]
    Agent_MonitorMagicNodeMeasurementList = 671,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.MonitorMagicNodeMeasurementSummaryMacro")]
    Agent_MonitorMagicNodeMeasurementSummary = 672,

    [MacroMapping("ReportMagic.Macros.Macros.Agent.WebQueryMacro")]
    Agent_WebQuery = 673,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ResourceGroupAnalysisMacro")]
    LogicMonitor_ResourceGroupAnalysis = 674,

    /// <summary>
    /// DrameVo_SubscriptionList (675) is the first member whose string uses the DrameVo group
    /// segment, which DrameVo_ConnectionList (705) and every member from 721 to 749 also use.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.SubscriptionListMacro")]
    DrameVo_SubscriptionList = 675,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.ResourceAnalysisMacro")]
    LogicMonitor_ResourceAnalysis = 676,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationUplinkUsageMacro")]
    Meraki_OrganizationUplinkUsage = 677,

    [MacroMapping("ReportMagic.Macros.Macros.AlertMagic.MetricsListMacro")]
    AlertMagic_MetricsList = 678,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteGroupAnalysisMacro")]
    LogicMonitor_WebsiteGroupAnalysis = 679,

    [MacroMapping("ReportMagic.Macros.Macros.Time.CronHumanReadableMacro")]
    CronHumanReadable = 680,

    [MacroMapping("ReportMagic.Macros.Macros.Time.CronRunDateMacro")]
    CronRunDate = 681,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.AuditEventAnalysisMacro")]
    LogicMonitor_AuditEventAnalysis = 682,

    [MacroMapping("ReportMagic.Macros.Macros.Xlsx.AddAnalysisMacro")]
    Xlsx_AddAnalysis = 683,

    [MacroMapping("ReportMagic.Macros.Macros.Core.EmailFileMacro")]
    EmailFile = 684,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.TenantImageMacro")]
    ReportMagic_TenantImage = 685,

    [MacroMapping("ReportMagic.Macros.Macros.ReportMagic.ApplyBrandMacro")]
    ReportMagic_ApplyBrand = 686,

    /// <summary>
    /// Highlight_Connection (687) starts twelve consecutive members, 687 to 698, with one prefix.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightConnectionMacro")]
    Highlight_Connection = 687,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightWatchNodeListMacro")]
    Highlight_WatchNodeList = 688,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightFolderListMacro")]
    Highlight_FolderList = 689,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.BearerSummaryMacro")]
    Highlight_BearerSummary = 690,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightBroadbandSummaryMacro")]
    Highlight_BroadbandSummary = 691,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightCellularSummaryMacro")]
    Highlight_CellularSummary = 692,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightTunnelSummaryMacro")]
    Highlight_TunnelSummary = 693,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightWirelessAccessPointSummaryMacro")]
    Highlight_WirelessAccessPointSummary = 694,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightHttpServerPerformanceSummaryMacro")]
    Highlight_HttpServerPerformanceSummary = 695,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightIcmpTcpUdpPerformanceSummaryMacro")]
    Highlight_IcmpTcpUdpPerformanceSummary = 696,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightMosPerformanceSummaryMacro")]
    Highlight_MosPerformanceSummary = 697,

    [MacroMapping("ReportMagic.Macros.Macros.Highlight.HighlightPrecisionPerformanceSummaryMacro")]
    Highlight_PrecisionPerformanceSummary = 698,

    [MacroMapping("ReportMagic.Macros.Macros.AlertMagic.MetricsGraphMacro")]
    AlertMagic_MetricsGraph = 699,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.WebsiteCheckpointDataListMacro")]
    LogicMonitor_WebsiteCheckpointDataList = 700,

    [MacroMapping("ReportMagic.Macros.Macros.DropBoxSign.ConnectionMacro")]
    DropBoxSign_Connection = 701,

    [MacroMapping("ReportMagic.Macros.Macros.LogicMonitor.GraphSpecificationMacro")]
    LogicMonitor_GraphSpecification = 702,

    [MacroMapping("ReportMagic.Macros.Macros.Object.GraphMacro")]
    Object_Graph = 703,

    [MacroMapping("ReportMagic.Macros.Macros.HubSpot.PropertyMacro")]
    HubSpot_Property = 704,

    /// <summary>
    /// DrameVo_ConnectionList (705) is the successor named by ReportMagic_ConnectionList (106).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ConnectionListMacro")]
    DrameVo_ConnectionList = 705,

    [MacroMapping("ReportMagic.Macros.Macros.HubSpot.QueryMacro")]
    HubSpot_Query = 706,

    [MacroMapping("ReportMagic.Macros.Macros.HaloPsa.ConnectionMacro")]
    HaloPsa_Connection = 707,

    [MacroMapping("ReportMagic.Macros.Macros.HaloPsa.ListMacro")]
    HaloPsa_List = 708,
    
    [MacroMapping("ReportMagic.Macros.Macros.AlertMagic.StatisticsMacro")]
    AlertMagic_Statistics = 709,
    
    [MacroMapping("ReportMagic.Macros.Macros.SideroLabsOmni.ConnectionMacro")]
    SideroLabsOmni_Connection = 710,
    
    [MacroMapping("ReportMagic.Macros.Macros.SideroLabsOmni.ListMacro")]
    SideroLabsOmni_List = 711,
    
    [MacroMapping("ReportMagic.Macros.Macros.SideroLabsOmni.ObjectMacro")]
    SideroLabsOmni_Object = 712,

    [MacroMapping("ReportMagic.Macros.Macros.File.SaveObjectMacro")]
    File_SaveObject = 713,

    [MacroMapping("ReportMagic.Macros.Macros.Codacy.CodacyConnectionMacro")]
    Codacy_Connection = 714,

    [MacroMapping("ReportMagic.Macros.Macros.Codacy.CodacyListMacro")]
    Codacy_List = 715,

    /// <summary>
    /// While (716) maps to WhileMacro, and the three members after it, 717 to 719, are all
    /// ExcludeEnum with a class string each. This differs from the If and Switch families, where
    /// one string covers three members.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Core.WhileMacro")]
    While = 716,

    [MacroMapping("ReportMagic.Macros.Macros.Core.OutOfOrderWhileMacro")]
    [ExcludeEnum]
    EndWhile = 717,

    [MacroMapping("ReportMagic.Macros.Macros.Core.WhileIterationMarkerMacro")]
    [ExcludeEnum]
    WhileIterationMarker = 718,

    [MacroMapping("ReportMagic.Macros.Macros.Core.EndWhileMarkerMacro")]
    [ExcludeEnum]
    EndWhileMarker = 719,

    [MacroMapping("ReportMagic.Macros.Macros.Table.MergeRowsMacro")]
    Table_MergeRows = 720,

    /// <summary>
    /// DrameVo_ReportProperty (721) opens a block that runs to DrameVo_ApplyBrand (749), in which
    /// every member has a DrameVo-segment string and none is deprecated. Most of these members are
    /// successors named by ReportMagic_ members above, for example 107 → 722 and 605 → 747.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportPropertyMacro")]
    DrameVo_ReportProperty = 721,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportScheduleCountMacro")]
    DrameVo_ReportScheduleCount = 722,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportJobPropertyMacro")]
    DrameVo_ReportJobProperty = 723,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportJobListMacro")]
    DrameVo_ReportJobList = 724,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportJobCountMacro")]
    DrameVo_ReportJobCount = 725,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportSchedulePropertyMacro")]
    DrameVo_ReportScheduleProperty = 726,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportScheduleListMacro")]
    DrameVo_ReportScheduleList = 727,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ConnectionMacro")]
    DrameVo_Connection = 728,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportBatchJobPropertyMacro")]
    DrameVo_ReportBatchJobProperty = 729,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportBatchJobListMacro")]
    DrameVo_ReportBatchJobList = 730,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportBatchJobCountMacro")]
    DrameVo_ReportBatchJobCount = 731,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.MacroGroupListMacro")]
    DrameVo_MacroGroupList = 732,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.MacroListMacro")]
    DrameVo_MacroList = 733,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.MacroHelpMacro")]
    DrameVo_MacroHelp = 734,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportMacroCountMacro")]
    DrameVo_ReportMacroCount = 735,

    /// <summary>
    /// DrameVo_Version (736) is the successor named by ReportMagic_Version (227).
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.VersionMacro")]
    DrameVo_Version = 736,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.TopicHelpMacro")]
    DrameVo_TopicHelp = 737,

    /// <summary>
    /// No member's second argument names DrameVo_SetReportProperty (738), so deleting it would
    /// break no attribute in this enum.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.SetReportPropertyMacro")]
    DrameVo_SetReportProperty = 738,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ConnectionPropertyMacro")]
    DrameVo_ConnectionProperty = 739,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.FeedbackPropertyMacro")]
    DrameVo_FeedbackProperty = 740,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.FeedbackListMacro")]
    DrameVo_FeedbackList = 741,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.UserListMacro")]
    DrameVo_UserList = 742,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ConnectionStatusPropertyMacro")]
    DrameVo_ConnectionStatusProperty = 743,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.GlobalSettingPropertyMacro")]
    DrameVo_GlobalSettingProperty = 744,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.SystemPropertyMacro")]
    DrameVo_SystemProperty = 745,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ReportConnectionSummaryMacro")]
    DrameVo_ReportConnectionSummary = 746,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.BadgeListMacro")]
    DrameVo_BadgeList = 747,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.TenantImageMacro")]
    DrameVo_TenantImage = 748,

    [MacroMapping("ReportMagic.Macros.Macros.DrameVo.ApplyBrandMacro")]
    DrameVo_ApplyBrand = 749,

    /// <summary>
    /// Playwright_TestResult (750) has ExcludeEnum but no MacroMapping, the same combination as
    /// member 36.
    /// </summary>
    [ExcludeEnum]
    Playwright_TestResult = 750,

    [MacroMapping("ReportMagic.Macros.Macros.Meraki.OrganizationAdminsListMacro")]
    Meraki_OrganizationAdminsList = 751,

    /// <summary>
    /// SolarWinds_ServiceDesk_Connection (752) to SolarWinds_ServiceDesk_Property (754) use two
    /// underscores and a SolarWindsServiceDesk segment, distinct from the SolarWinds segment of 392
    /// to 394. Splitting the member name at its first underscore would group them with those
    /// earlier members, even though their strings name a different segment.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.SolarWindsServiceDesk.ConnectionMacro")]
    SolarWinds_ServiceDesk_Connection = 752,

    [MacroMapping("ReportMagic.Macros.Macros.SolarWindsServiceDesk.ListMacro")]
    SolarWinds_ServiceDesk_List = 753,

    [MacroMapping("ReportMagic.Macros.Macros.SolarWindsServiceDesk.PropertyMacro")]
    SolarWinds_ServiceDesk_Property = 754,

    /// <summary>
    /// Meraki_Query (755) is the highest value and the last member. The trailing comma lets a
    /// member be appended after it, and giving that member a number above 755 keeps the values
    /// ascending in declaration order.
    /// </summary>
    [MacroMapping("ReportMagic.Macros.Macros.Meraki.QueryMacro")]
    Meraki_Query = 755,
}
