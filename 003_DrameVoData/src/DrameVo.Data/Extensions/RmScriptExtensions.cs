/*
 * Compacts script source by running every character through a state machine. AsRmScript sends each
 * character, by its value, to one Handle* method. All the handlers share the mode, preCommentMode
 * and preJsonMode variables passed by ref, plus one output StringBuilder whose tail several of
 * them inspect. Ordinary characters between square-bracket macros are not copied, and '//'
 * comments are dropped. Inside unescaped values, line breaks and the indentation after them
 * vanish, while quoted and <json> values keep their text. The leading '//' lines are also scanned
 * for '// In:' and '// Out:' guard conditions.
 */
using System.Text;

namespace DrameVo.Data.Extensions;

public static class RmScriptExtensions
{
    /// <summary>
    /// Guard lines must start with one of these exact prefixes at column zero; the text after the
    /// prefix, trimmed, becomes the condition.
    /// </summary>
    const string InGuardConditionPrefix = "// In:";
    const string OutGuardConditionPrefix = "// Out:";

    /// <summary>
    /// States of the character scanner. Each handler chooses from the current state whether to
    /// copy, drop or reinterpret a character, and most defer to HandleDefault when the character
    /// has no special role in that state.
    /// </summary>
    enum CharMode
    {
        /// <summary>
        /// Between macros: ordinary characters here are not copied, so only '[' and '/' have an
        /// effect.
        /// </summary>
        OutsideMacro,
        /// <summary>
        /// Set right after '=' or after a shorthand macro's ':'. Leading spaces, tabs and line
        /// breaks are skipped, and the first other character chooses a quoted, JSON or unescaped
        /// value.
        /// </summary>
        ParameterValueJustAfterEqual,
        ParameterValueUnescaped,
        /// <summary>
        /// Entered at a line break inside an unescaped value. The break and the indentation after
        /// it are dropped, so 'a', a line break, three spaces, then 'b' comes out as 'ab'.
        /// </summary>
        ParameterValueUnescapedAfterNewline,
        /// <summary>
        /// Quoted values: every character, line breaks included, is copied until the matching
        /// quote.
        /// </summary>
        ParameterValueEscapedBacktick,
        ParameterValueEscapedDoubleQuote,
        /// <summary>
        /// Inside &lt;json&gt;...&lt;/json&gt;: characters are copied as they are, and only '&lt;'
        /// is watched as a possible start of the closing tag.
        /// </summary>
        ParameterValueEscapedJson,
        /// <summary>
        /// A single '/' has been seen but not yet written; preCommentMode holds the state to return
        /// to if the next character shows it was not '//'.
        /// </summary>
        PossibleComment,
        Comment,
        PossibleJson,
        PossibleEndJson,
        ParameterValueEscapedJsonPossibleComment,
        BlockComment,
        /// <summary>
        /// After the macro type's ':': characters are copied, runs of spaces collapse, and '='
        /// starts the value.
        /// </summary>
        ParameterName,
        /// <summary>
        /// After '[': the macro type is copied until a ':' arrives.
        /// </summary>
        MacroType
    }

    public static string AsRmScript(this string source, out ICollection<GuardCondition> guardConditions)
    {
        ArgumentNullException.ThrowIfNull(source);

        // remove the null character if it exists.
        source = source.Replace('\0'.ToString(), string.Empty, StringComparison.Ordinal);

        guardConditions = [];

        StringBuilder outputStringBuilder = new();

        CharMode mode = CharMode.OutsideMacro;
        // These hold the states to resume when a single '/' proves not to start a comment, or a
        // '<' proves not to start '<json>'.
        CharMode? preCommentMode = null;
        CharMode? preJsonMode = null;
        var lookForGuardConditions = true;
        var lineStringBuilder = new StringBuilder();

        foreach (var character in source)
        {
            // The raw text of the current line is kept only while guard conditions are still being
            // collected, so HandleGuardConditions can inspect the whole line when its '\n'
            // arrives.
            if (lookForGuardConditions)
            {
                lineStringBuilder.Append(character);
            }

            switch (character)
            {
                case '/':
                    HandleSlash(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case '\t':
                case ' ':
                    HandleWhitespace(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case '\r':
                    // A '\r' affects the scanner like a line break, but it stays in the buffered
                    // line text, and the Trim in HandleGuardConditions later removes it from the
                    // condition.
                    HandleNewline(outputStringBuilder, ref mode, ref preCommentMode, character);
                    // don't look for guard conditions at \r characters, only \n characters
                    break;
                case '\n':
                    // A last line with no '\n' after it is never checked for a guard condition.
                    if (lookForGuardConditions)
                    {
                        lookForGuardConditions = HandleGuardConditions(guardConditions, lookForGuardConditions, lineStringBuilder);
                    }

                    HandleNewline(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case '=':
                    HandleEquals(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case ',':
                    HandleComma(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case '"':
                case '`':
                    HandleQuote(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                // The letters of '<json>' and '</json>' go to a dedicated handler. Outside the
                // JSON-related states, that handler defers to HandleDefault, so these letters then
                // behave like any other character.
                case '<':
                case 'j':
                case 's':
                case 'o':
                case 'n':
                case '>':
                    HandleJsonTagCharacters(outputStringBuilder, ref mode, ref preCommentMode, ref preJsonMode, character);
                    break;
                case '[':
                    HandleOpenSquareBracket(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case ']':
                    HandleCloseSquareBracket(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                case ':':
                    HandleColon(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
                default:
                    HandleDefault(outputStringBuilder, ref mode, ref preCommentMode, character);
                    break;
            }
        }

        return outputStringBuilder.ToString();
    }

    /// <summary>
    /// Takes one complete line, terminator included, and returns whether guard scanning continues.
    /// Any line starting with '//' keeps it going, and the line is recorded only when it carries
    /// the In or Out prefix. The first line that does not start with '//', a blank or indented one
    /// included, stops collection for the rest of the source. Example: '// In: x &gt; 1' followed
    /// by CRLF yields an Input condition 'x &gt; 1'. The buffer is cleared on every call.
    /// </summary>
    static bool HandleGuardConditions(ICollection<GuardCondition> guardConditions, bool lookForGuardConditions, StringBuilder lineStringBuilder)
    {
        var currentLine = lineStringBuilder.ToString();
        if (currentLine.StartsWith("//", StringComparison.Ordinal))
        {
            if (currentLine.StartsWith(InGuardConditionPrefix, StringComparison.Ordinal))
            {
                guardConditions.Add(new GuardCondition
                {
                    Type = GuardConditionType.Input,
                    Condition = currentLine[InGuardConditionPrefix.Length..].Trim()
                });
            }
            else if (currentLine.StartsWith(OutGuardConditionPrefix, StringComparison.Ordinal))
            {
                guardConditions.Add(new GuardCondition
                {
                    Type = GuardConditionType.Output,
                    Condition = currentLine[OutGuardConditionPrefix.Length..].Trim()
                });
            }
        }
        else
        {
            lookForGuardConditions = false;
        }

        lineStringBuilder.Clear();
        return lookForGuardConditions;
    }

    /// <summary>
    /// A ':' ends the macro type. In any other state the colon is ordinary text.
    /// </summary>
    static void HandleColon(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        if (mode == CharMode.MacroType)
        {
            // '[?:' ends with '[?', so its value starts at once, while '[Abc:' matches no
            // shorthand and expects name=value pairs.
            mode = IsShorthandMacro(stringBuilder) ? CharMode.ParameterValueJustAfterEqual : CharMode.ParameterName;
            stringBuilder.Append(ch);
        }
        else
        {
            HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
        }
    }

    /// <summary>
    /// Only a '[' between macros opens one; inside a macro or value it is copied as text, and
    /// inside a comment it is dropped.
    /// </summary>
    static void HandleOpenSquareBracket(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        if (mode == CharMode.OutsideMacro)
        {
            stringBuilder.Append(ch);
            mode = CharMode.MacroType;
        }
        else
        {
            HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
        }
    }

    /// <summary>
    /// A ']' closes the macro only from the parameter-name or unescaped-value states. In quoted and
    /// JSON values it is part of the value, and other states hand it to HandleDefault.
    /// </summary>
    static void HandleCloseSquareBracket(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueJustAfterEqual:
            case CharMode.ParameterValueUnescaped:
            case CharMode.ParameterValueUnescapedAfterNewline:
            case CharMode.ParameterName:
                stringBuilder.Append(ch);
                mode = CharMode.OutsideMacro;
                break;
            default:
                HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
                break;
        }
    }

    /// <summary>
    /// Matches the '&lt;json&gt;' opener right after '=' and the '&lt;/json&gt;' closer inside a
    /// JSON value, one letter at a time, by comparing each character with the last one written.
    /// Characters are copied to the output whether or not the tag completes.
    /// </summary>
    static void HandleJsonTagCharacters(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, ref CharMode? preJsonMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueJustAfterEqual:
                stringBuilder.Append(ch);
                if (ch == '<')
                {
                    // The state before '<' is stored so that a '<' that never grows into '<json>'
                    // can return there.
                    preJsonMode = mode;
                    mode = CharMode.PossibleJson;
                }

                break;

            case CharMode.PossibleJson:
                // The last output character is the last matched tag letter. A letter arriving out
                // of sequence, for example '<s', ends the attempt and restores preJsonMode.
                var previousJChar = stringBuilder[^1];
                stringBuilder.Append(ch);
                switch (ch)
                {
                    case 'j' when previousJChar != '<':
                    case 's' when previousJChar != 'j':
                    case 'o' when previousJChar != 's':
                    case 'n' when previousJChar != 'o':
                        mode = preJsonMode ?? throw new InvalidOperationException();
                        break;

                    case 'j':
                    case 's':
                    case 'o':
                    case 'n':
                        mode = CharMode.PossibleJson;
                        break;

                    // Once '<json>' is complete, everything up to '</json>' is copied as it is.
                    case '>' when previousJChar == 'n':
                        mode = CharMode.ParameterValueEscapedJson;
                        break;

                    default:
                        mode = preJsonMode ?? throw new InvalidOperationException();
                        break;
                }

                break;

            // The same letter-by-letter check runs for '</json>'. A mismatch stays inside the JSON
            // value, and completion continues as an unescaped value so that a ',' or ']' can
            // follow.
            case CharMode.PossibleEndJson:
                var previousSlashChar = stringBuilder[^1];
                stringBuilder.Append(ch);
                switch (ch)
                {
                    case '/' when previousSlashChar != '<':
                    case 'j' when previousSlashChar != '/':
                    case 's' when previousSlashChar != 'j':
                    case 'o' when previousSlashChar != 's':
                    case 'n' when previousSlashChar != 'o':
                        mode = CharMode.ParameterValueEscapedJson;
                        break;
                    case '/':
                    case 'j':
                    case 's':
                    case 'o':
                    case 'n':
                        mode = CharMode.PossibleEndJson;
                        break;

                    case '>' when previousSlashChar == 'n':
                        mode = CharMode.ParameterValueUnescaped;
                        break;

                    default:
                        mode = CharMode.ParameterValueEscapedJson;
                        break;
                }

                break;

            case CharMode.ParameterValueEscapedJson:
                stringBuilder.Append(ch);
                // Any '<' inside JSON may start the closing tag.
                if (ch == '<')
                {
                    mode = CharMode.PossibleEndJson;
                }

                break;

            default:
                HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
                break;
        }
    }

    /// <summary>
    /// Fallback for characters with no special role in the current state. A pending '/' from
    /// PossibleComment is written together with the character, and the earlier state is restored.
    /// The first visible character of a value switches it to unescaped. Characters between macros
    /// and inside comments are discarded, and in every other state the character is copied.
    /// </summary>
    static void HandleDefault(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.PossibleComment:
                stringBuilder.Append('/');
                stringBuilder.Append(ch);
                mode = preCommentMode ?? throw new InvalidOperationException();
                preCommentMode = null;
                break;
            case CharMode.ParameterValueJustAfterEqual:
            case CharMode.ParameterValueUnescapedAfterNewline:
                stringBuilder.Append(ch);
                mode = CharMode.ParameterValueUnescaped;
                break;
            case CharMode.OutsideMacro:
            case CharMode.Comment:
                break;
            default:
                stringBuilder.Append(ch);
                break;
        }
    }

    /// <summary>
    /// An opening quote is recognised only directly after '='. The matching quote closes the value
    /// and returns to unescaped, so more text can follow, and the other kind of quote inside is
    /// kept as text.
    /// </summary>
    static void HandleQuote(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueJustAfterEqual:
                stringBuilder.Append(ch);
                mode = ch switch
                {
                    '"' => CharMode.ParameterValueEscapedDoubleQuote,
                    '`' => CharMode.ParameterValueEscapedBacktick,
                    _ => throw new NotSupportedException($"Unexpected quote character: '{ch}'")
                };
                break;
            case CharMode.ParameterValueEscapedBacktick:
                stringBuilder.Append(ch);
                mode = ch == '`'
                    ? CharMode.ParameterValueUnescaped
                    : mode;
                break;
            case CharMode.ParameterValueEscapedDoubleQuote:
                stringBuilder.Append(ch);
                mode = ch == '"'
                    ? CharMode.ParameterValueUnescaped
                    : mode;
                break;
            // A quote right after a single '/' is copied together with the slash, and the state
            // before the slash is restored. So a value that begins with a slash and then a quote
            // is not treated as quoted.
            case CharMode.PossibleComment:
                stringBuilder.Append('/');
                stringBuilder.Append(ch);
                mode = preCommentMode! switch
                {
                    CharMode.ParameterValueEscapedDoubleQuote when ch == '"' => CharMode.ParameterValueUnescaped,
                    CharMode.ParameterValueEscapedDoubleQuote when ch == '`' => mode,
                    CharMode.ParameterValueEscapedBacktick when ch == '"' => mode,
                    CharMode.ParameterValueEscapedBacktick when ch == '`' => CharMode.ParameterValueUnescaped,
                    CharMode.OutsideMacro => preCommentMode.Value,
                    CharMode.ParameterValueJustAfterEqual => preCommentMode.Value,
                    CharMode.ParameterValueUnescaped => preCommentMode.Value,
                    CharMode.ParameterValueUnescapedAfterNewline => preCommentMode.Value,
                    CharMode.ParameterValueEscapedJson => preCommentMode.Value,
                    CharMode.PossibleJson => preCommentMode.Value,
                    CharMode.PossibleEndJson => preCommentMode.Value,
                    CharMode.ParameterValueEscapedJsonPossibleComment => preCommentMode.Value,
                    CharMode.BlockComment => preCommentMode.Value,
                    CharMode.ParameterName => preCommentMode.Value,
                    CharMode.MacroType => preCommentMode.Value,
                    _ => throw new InvalidOperationException()
                };

                preCommentMode = null;
                break;
            default:
                HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
                break;
        }
    }

    /// <summary>
    /// A ',' ends an unescaped or still-empty value and starts the next parameter name; in the
    /// other states HandleDefault handles it.
    /// </summary>
    static void HandleComma(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueJustAfterEqual:
            case CharMode.ParameterValueUnescaped:
            case CharMode.ParameterValueUnescapedAfterNewline:
                stringBuilder.Append(ch);
                mode = CharMode.ParameterName;
                break;
            default:
                HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
                break;
        }
    }

    /// <summary>
    /// '=' separates a parameter name from its value only in the name state.
    /// </summary>
    static void HandleEquals(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        if (mode == CharMode.ParameterName)
        {
            stringBuilder.Append(ch);
            mode = CharMode.ParameterValueJustAfterEqual;
        }
        else
        {
            HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
        }
    }

    /// <summary>
    /// '\r' and '\n' are copied only inside quoted and JSON values. In unescaped values they are
    /// dropped and switch to AfterNewline. A break ends a '//' comment and restores the earlier
    /// state, and when only a single '/' was pending, that slash is not written. In
    /// ParameterValueEscapedJsonPossibleComment a '/' is written in place of the break, and in the
    /// remaining states the break is dropped.
    /// </summary>
    static void HandleNewline(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueEscapedBacktick:
            case CharMode.ParameterValueEscapedDoubleQuote:
            case CharMode.ParameterValueEscapedJson:
                stringBuilder.Append(ch);
                break;
            case CharMode.ParameterValueUnescaped:
            case CharMode.ParameterValueUnescapedAfterNewline:
                mode = CharMode.ParameterValueUnescapedAfterNewline;
                break;
            case CharMode.PossibleComment:
            case CharMode.Comment:
                mode = preCommentMode ?? throw new InvalidOperationException();
                preCommentMode = null;
                break;
            case CharMode.ParameterValueEscapedJsonPossibleComment:
                stringBuilder.Append('/');
                break;
        }
    }

    /// <summary>
    /// Spaces and tabs are skipped at the start of a value or of a continued line. In a parameter
    /// name, one is kept only when the last output character is not already a space, tab, ':' or
    /// ','. So '[Abc:', two spaces, 'a', two spaces, '=' gives '[Abc:a ='.
    /// </summary>
    static void HandleWhitespace(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueJustAfterEqual:
            case CharMode.ParameterValueUnescapedAfterNewline:
                break;
            case CharMode.ParameterName:
                var previousChar = stringBuilder[^1];
                if (previousChar != ' ' && previousChar != '\t' && previousChar != ':' && previousChar != ',')
                    stringBuilder.Append(ch);
                break;
            default:
                HandleDefault(stringBuilder, ref mode, ref preCommentMode, ch);
                break;
        }
    }

    /// <summary>
    /// A '/' is data inside quoted and JSON values. Elsewhere the first '/' enters PossibleComment
    /// and remembers the current state, and a second one turns it into a comment that lasts until
    /// the next line break.
    /// </summary>
    static void HandleSlash(StringBuilder stringBuilder, ref CharMode mode, ref CharMode? preCommentMode, char ch)
    {
        switch (mode)
        {
            case CharMode.ParameterValueEscapedBacktick:
            case CharMode.ParameterValueEscapedDoubleQuote:
            case CharMode.ParameterValueEscapedJson:
            case CharMode.ParameterValueEscapedJsonPossibleComment:
                stringBuilder.Append(ch);
                break;
            case CharMode.PossibleEndJson:
                stringBuilder.Append(ch);
                // The character before the slash just written decides: right after '<' the closing
                // tag is still possible, and otherwise the state becomes
                // ParameterValueEscapedJsonPossibleComment.
                if (stringBuilder[^2] != '<')
                {
                    mode = CharMode.ParameterValueEscapedJsonPossibleComment;
                }
                break;
            case CharMode.PossibleComment:
                mode = CharMode.Comment;
                break;
            case CharMode.OutsideMacro:
            case CharMode.ParameterValueJustAfterEqual:
            case CharMode.ParameterValueUnescaped:
            case CharMode.ParameterValueUnescapedAfterNewline:
            default:
                // could be a comment or a division character
                preCommentMode = mode;
                mode = CharMode.PossibleComment;
                break;
            case CharMode.Comment:
                // ignore these slashes for now, a newline terminates a comment
                break;
        }
    }

    /// <summary>
    /// Line-based conversion. It splits on '\n', trims each line, strips '\r' and drops lines whose
    /// trimmed text starts with '//'. The remaining lines are joined with no separator, so 'a', a
    /// line break, then '  b' gives 'ab'. Comments after code on the same line are kept.
    /// </summary>
    public static string AsRmScriptOld(this string source)
    {
        return string.Concat(source.Split('\n').Select(line =>
        {
            var trimmedLine = line.Trim().Replace("\r", "", StringComparison.Ordinal);
            return !trimmedLine.StartsWith("//", StringComparison.Ordinal)
                ? trimmedLine
                : string.Empty;
        }));
    }

    /// <summary>
    /// Runs when ':' ends a macro type and checks whether the whole output so far ends with one of
    /// these openers. '[?' matches while '[Abc' does not, and the bare '[' entry covers a macro
    /// with an empty type, as in '[:'.
    /// </summary>
    static bool IsShorthandMacro(StringBuilder stringBuilder)
    {
        List<string> shortHandMacros =
        [
            "[",
            "[=",
            "[.",
            "[+",
            "[-",
            "[?",
            "[!?",
            "[!",
            "[/?"
        ];
        var currentMacroText = stringBuilder.ToString();
        return shortHandMacros.Exists(value => currentMacroText.EndsWith(value, StringComparison.Ordinal));
    }
}
