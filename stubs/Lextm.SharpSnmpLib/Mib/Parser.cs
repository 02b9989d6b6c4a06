// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Reads the modules of an SMIv1/SMIv2 MIB file and the OID assignments made by OBJECT IDENTIFIER, OBJECT-TYPE,
// MODULE-IDENTITY, OBJECT-IDENTITY and NOTIFICATION-TYPE. Other constructs (types, macros, imports, groups,
// compliances, traps) are skipped.
using System.Globalization;
using System.Text;

namespace Lextm.SharpSnmpLib.Mib;

public static class Parser
{
    private static readonly HashSet<string> AssignmentMacros =
        ["OBJECT-TYPE", "MODULE-IDENTITY", "OBJECT-IDENTITY", "NOTIFICATION-TYPE"];

    /// <summary>Compiles the modules of a MIB file. Throws <see cref="InvalidDataException"/> if the file holds no well-formed module.</summary>
    public static IEnumerable<IModule> Compile(string fileName)
    {
        var tokens = Tokenize(File.ReadAllText(fileName));
        var modules = new List<IModule>();
        var index = 0;
        while (index < tokens.Count)
        {
            if (tokens[index] != "DEFINITIONS")
            {
                index++;
                continue;
            }

            var name = ModuleName(tokens, index);
            index = tokens.IndexOf("BEGIN", index);
            if (index < 0)
            {
                throw new InvalidDataException($"{fileName}: module {name} has no BEGIN.");
            }

            modules.Add(new MibModule(name, ReadBody(tokens, ref index, name, fileName)));
        }

        return modules.Count > 0 ? modules : throw new InvalidDataException($"{fileName}: no MIB module found.");
    }

    private static string ModuleName(List<string> tokens, int definitionsIndex)
    {
        var index = definitionsIndex - 1;
        if (index >= 0 && tokens[index] == "}")
        {
            // "Name { oid } DEFINITIONS"
            index = tokens.LastIndexOf("{", index) - 1;
        }

        return index >= 0 ? tokens[index] : throw new InvalidDataException("DEFINITIONS without a module name.");
    }

    /// <summary>Reads from BEGIN to the module's END; leaves <paramref name="index"/> after END.</summary>
    private static List<IEntity> ReadBody(List<string> tokens, ref int index, string moduleName, string fileName)
    {
        var entities = new List<IEntity>();
        for (index++; index < tokens.Count; index++)
        {
            var token = tokens[index];
            if (token == "END")
            {
                index++;
                return entities;
            }

            if (token == "IMPORTS" || token == "EXPORTS")
            {
                index = SkipPast(tokens, index, ";", fileName);
            }
            else if (Next(tokens, index, 1) == "MACRO")
            {
                index = SkipPast(tokens, index + 2, "END", fileName);
            }
            else if (IsValueName(token) && Next(tokens, index, 1) == "OBJECT" && Next(tokens, index, 2) == "IDENTIFIER"
                && Next(tokens, index, 3) == "::=")
            {
                index += 4;
                AddEntity(entities, token, ReadOid(tokens, ref index, fileName), moduleName);
            }
            else if (IsValueName(token) && AssignmentMacros.Contains(Next(tokens, index, 1) ?? string.Empty))
            {
                index = SkipPast(tokens, index + 2, "::=", fileName) + 1;
                AddEntity(entities, token, ReadOid(tokens, ref index, fileName), moduleName);
            }
        }

        throw new InvalidDataException($"{fileName}: module {moduleName} has no END.");
    }

    private static void AddEntity(List<IEntity> entities, string name, List<string> components, string moduleName)
    {
        // the last component is the entity's own number: "1" or "name(1)"
        var last = components[^1];
        var number = last.Contains('(', StringComparison.Ordinal) ? last[(last.IndexOf('(') + 1)..^1] : last;
        if (components.Count > 1 && uint.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out var value))
        {
            entities.Add(new MibEntity(name, string.Join('.', components[..^1]), moduleName, value));
        }
    }

    /// <summary>Reads "{ a b(2) 3 }" into its components; leaves <paramref name="index"/> on the closing brace.</summary>
    private static List<string> ReadOid(List<string> tokens, ref int index, string fileName)
    {
        if (Next(tokens, index, 0) != "{")
        {
            throw new InvalidDataException($"{fileName}: expected '{{' after '::=' near token {index}.");
        }

        var components = new List<string>();
        for (index++; index < tokens.Count && tokens[index] != "}"; index++)
        {
            if (Next(tokens, index, 1) == "(" && Next(tokens, index, 3) == ")")
            {
                components.Add($"{tokens[index]}({tokens[index + 2]})");
                index += 3;
            }
            else if (char.IsLetterOrDigit(tokens[index][0]))
            {
                components.Add(tokens[index]);
            }
            else
            {
                throw new InvalidDataException($"{fileName}: unexpected '{tokens[index]}' in an OID value.");
            }
        }

        return index < tokens.Count && components.Count > 0
            ? components
            : throw new InvalidDataException($"{fileName}: unterminated OID value.");
    }

    private static int SkipPast(List<string> tokens, int index, string token, string fileName)
    {
        var found = tokens.IndexOf(token, index);
        return found >= 0 ? found : throw new InvalidDataException($"{fileName}: missing '{token}'.");
    }

    private static string? Next(List<string> tokens, int index, int offset)
    {
        return index + offset < tokens.Count ? tokens[index + offset] : null;
    }

    private static bool IsValueName(string token) => char.IsAsciiLetterLower(token[0]);

    /// <summary>Splits ASN.1 text into words, numbers and symbols; drops comments, quoted strings and 'binary'B/'hex'H strings.</summary>
    private static List<string> Tokenize(string text)
    {
        var tokens = new List<string>();
        var index = 0;
        while (index < text.Length)
        {
            var c = text[index];
            if (char.IsWhiteSpace(c))
            {
                index++;
            }
            else if (c == '-' && At(text, index + 1) == '-')
            {
                // a comment ends at the end of the line or at the next "--"
                index += 2;
                while (index < text.Length && text[index] is not ('\n' or '\r') && !(text[index] == '-' && At(text, index + 1) == '-'))
                {
                    index++;
                }

                index = index < text.Length && text[index] == '-' ? index + 2 : index;
            }
            else if (c is '"' or '\'')
            {
                var end = text.IndexOf(c, index + 1);
                index = end < 0 ? text.Length : end + 1;
                if (c == '\'' && index < text.Length && char.IsLetter(text[index]))
                {
                    index++;
                }

                tokens.Add(c == '"' ? "\"\"" : "''");
            }
            else if (char.IsLetterOrDigit(c) || (c == '-' && char.IsDigit(At(text, index + 1))))
            {
                var word = new StringBuilder().Append(c);
                for (index++; index < text.Length; index++)
                {
                    var next = text[index];
                    if (char.IsLetterOrDigit(next) || next == '_' || (next == '-' && At(text, index + 1) != '-'))
                    {
                        word.Append(next);
                    }
                    else
                    {
                        break;
                    }
                }

                tokens.Add(word.ToString());
            }
            else if (text.AsSpan(index).StartsWith("::=", StringComparison.Ordinal))
            {
                tokens.Add("::=");
                index += 3;
            }
            else if (text.AsSpan(index).StartsWith("..", StringComparison.Ordinal))
            {
                tokens.Add("..");
                index += 2;
            }
            else
            {
                tokens.Add(c.ToString());
                index++;
            }
        }

        return tokens;
    }

    private static char At(string text, int index) => index < text.Length ? text[index] : '\0';
}
