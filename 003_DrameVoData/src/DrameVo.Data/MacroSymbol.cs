/*
 * Names a set of symbols by integer value and binds each one, through attributes, to a Font
 * Awesome icon name and style prefix. Every member carries a FontAwesomeIcon attribute using the
 * short prefixes fas (solid), far (regular), fab (brands) or fad (duotone). A few members also
 * carry a FontAwesome6Icon attribute that gives a different icon name or a long-form class such as
 * fa-solid. The trailing comments repeat the first icon name.
 */
using DrameVo.Data.Attributes;

namespace DrameVo.Data
{
    public enum MacroSymbol : int
    {
        /// <summary>
        /// Unknown is 0, so default(MacroSymbol) and any field of this type left unassigned resolve
        /// here and show the ban icon.
        /// </summary>
        [FontAwesomeIcon("ban", "fas")] Unknown = 0, // ban
        [FontAwesomeIcon("step-backward", "fas")] ThingStart = 1, // step-backward
        [FontAwesomeIcon("step-forward", "fas")] ThingEnd = 2, // step-forward
        /// <summary>
        /// Clock and Stopwatch share the regular clock icon in the first attribute; only the second
        /// attribute, naming stopwatch, tells them apart.
        /// </summary>
        [FontAwesomeIcon("clock", "far")] Clock = 3, // clock (regular)
        [FontAwesomeIcon("star", "fas")] Create = 4, // star
        [FontAwesomeIcon("code", "fas")] Code = 5, // code
        [FontAwesomeIcon("credit-card", "fas")] Money = 6, // credit-card
        [FontAwesomeIcon("play", "fas")] Execute = 7, // play
        [FontAwesomeIcon("image", "fas")] Image = 8, // image
        /// <summary>
        /// Graph keeps chart-bar as its first icon but names chart-column with the fa-solid class
        /// in the second attribute, so the two attributes can render different glyphs.
        /// </summary>
        [FontAwesomeIcon("chart-bar", "fas"), FontAwesome6Icon("chart-column", "fa-solid")] Graph = 9, // chart-bar
        [FontAwesomeIcon("hashtag", "fas")] Count = 10, // hashtag
        [FontAwesomeIcon("list", "fas")] List = 11, // list
        [FontAwesomeIcon("product-hunt", "fab")] Property = 12, // product-hunt
        [FontAwesomeIcon("table", "fas")] Table = 13, // table
        [FontAwesomeIcon("percent", "fas")] Percentage = 14, // percent
        [FontAwesomeIcon("calculator", "fas")] Calculation = 15, // calculator
        [FontAwesomeIcon("font", "fas")] Text = 16, // font
        [FontAwesomeIcon("angle-double-down", "fas")] DocumentBreak = 17, // angle-double-down
        [FontAwesomeIcon("map", "far")] Map = 18, // map
        [FontAwesomeIcon("repeat", "fas")] Repeat = 19, // repeat
        [FontAwesomeIcon("sort-alpha-up", "fas")] Sort = 20, // sort-alpha-up
        [FontAwesomeIcon("trash", "fas")] Delete = 21, // trash
        [FontAwesomeIcon("paint-brush", "fas")] Format = 22, // paint-brush
        [FontAwesomeIcon("pause-circle", "fas")] Breakpoint = 23, // pause-circle
        [FontAwesomeIcon("plug", "fas")] Connection = 24, // plug
        [FontAwesomeIcon("question-circle", "far")] Boolean = 25, // question-circle
        [FontAwesomeIcon("envelope", "far")] Notification = 26, // envelope
        [FontAwesomeIcon("external-link", "fas")] Break = 27, // external-link
        [FontAwesomeIcon("bookmark", "far")] Bookmark = 28, // bookmark
        [FontAwesomeIcon("code-branch", "fas")] Branch = 29, // code-branch
        [FontAwesomeIcon("rebel", "fab")] Regex = 30, // rebel
        [FontAwesomeIcon("eraser", "fas")] Unset = 31, // eraser
        [FontAwesomeIcon("puzzle-piece", "fas")] Section = 32, // puzzle-piece
        [FontAwesomeIcon("link", "fas")] Link = 33, // link
        [FontAwesomeIcon("search", "fas")] Search = 34, // search
        [FontAwesomeIcon("file", "fas")] File = 35, // file
        [FontAwesomeIcon("sliders-v-square", "fas")] Setting = 36, // sliders-v-square
        [FontAwesomeIcon("check-square", "fas")] Complete = 37, // check-square
        [FontAwesomeIcon("file-excel", "far")] Spreadsheet = 38, // file-excel
        [FontAwesomeIcon("hourglass-half", "fas")] Sleep = 39, // hourglass-half
        [FontAwesomeIcon("exclamation-circle", "fas")] Error = 40, // exclamation-circle
        [FontAwesomeIcon("exclamation-triangle", "fas")] Warning = 41, // exclamation-triangle
        /// <summary>
        /// Information, Details and Summary all map to the same solid info-circle icon, so an icon
        /// name cannot be mapped back to a single member.
        /// </summary>
        [FontAwesomeIcon("info-circle", "fas")] Information = 42, // info-circle
        [FontAwesomeIcon("thermometer-three-quarters", "fas")] Measurement = 43, // thermometer-three-quarters
        [FontAwesomeIcon("comment", "fas")] Comment = 44, // comment
        [FontAwesomeIcon("plus", "fas")] Plus = 45, // plus
        [FontAwesomeIcon("save", "fas")] Save = 46, // save
        [FontAwesomeIcon("book", "fas")] Dictionary = 47, // book
        [FontAwesomeIcon("list-ol", "fas")] Version = 48, // list-ol
        [FontAwesomeIcon("skull-crossbones", "fas")] Status = 49, // skull-crossbones
        [FontAwesomeIcon("satellite-dish", "fas")] Query = 50, // satellite-dish
        [FontAwesomeIcon("bug", "fas")] Debug = 51, // bug
        [FontAwesomeIcon("box", "fas")] Object = 52, // box
        /// <summary>
        /// Stop uses the fad prefix in the first attribute and circle-stop in the second; the
        /// trailing comment names only the first icon.
        /// </summary>
        [FontAwesomeIcon("octagon", "fad"), FontAwesome6Icon("circle-stop", "fa-solid")] Stop = 53, // octagon
        [FontAwesomeIcon("user-secret", "fas")] Convert = 54, // user-secret
        [FontAwesomeIcon("eye-slash", "fas")] Hide = 55, // eye-slash
        [FontAwesomeIcon("clone", "fas")] Clone = 56, // clone
        /// <summary>
        /// AddShape and FunctionCall keep the same icon name in both attributes and change only the
        /// style: fad in one, and fa-regular or fa-solid in the other.
        /// </summary>
        [FontAwesomeIcon("shapes", "fad"), FontAwesome6Icon("shapes", "fa-regular")] AddShape = 57, // shape icon
        [FontAwesomeIcon("function", "fad"), FontAwesome6Icon("function", "fa-solid")] FunctionCall = 58, // function
        [FontAwesomeIcon("brackets-curly", "fas")] FunctionDefinition = 59, // brackets-curly
        [FontAwesomeIcon("layer-group", "fas")] Array = 60, // layer-group
        /// <summary>
        /// Values run without gaps from 0 to 70 and each is set explicitly. Moving a line therefore
        /// does not change a member's number, but editing a number changes which member an int cast
        /// to MacroSymbol yields.
        /// </summary>
        [FontAwesomeIcon("aws", "fab")] Aws = 61,
        [FontAwesomeIcon("info-circle", "fas")] Details = 62,
        [FontAwesomeIcon("tachometer-alt", "fas")] Dashboard = 63,
        [FontAwesomeIcon("camera", "fas")] Camera = 64,
        [FontAwesomeIcon("arrows-alt", "fas")] Move = 65,
        [FontAwesomeIcon("database", "fas")] Database = 66,
        [FontAwesomeIcon("value-absolute", "fas")] Scalar = 67,
        [FontAwesomeIcon("info-circle", "fas")] Summary = 68,
        [FontAwesomeIcon("clock", "far"), FontAwesome6Icon("stopwatch", "fa-regular")] Stopwatch = 69,
        [FontAwesomeIcon("palette", "fas")] Brand = 70
    }
}
