using DrameVo.Data.Exceptions;
using DrameVo.Data.Extensions;
using System.Collections;
using System.Drawing;

namespace DrameVo.Data.ReportJobVariables;

/// <summary>
/// String settings keyed by name, with tracking of which keys were set but never read.
/// </summary>
[Serializable()]
public class ReportJobVariables : IEnumerable<KeyValuePair<string, string>>
{
	readonly Dictionary<string, string> _configDictionary = [];
	readonly Dictionary<string, object> _variableDictionary;

	public ICollection<string> Keys => _configDictionary.Keys;

	/// <summary>
	/// When reading all variables from a Batch Template, a list of "unused" keys is made so we can warn after. RM-1845
	/// </summary>
	public List<string> UnusedKeys { get; private set; } = [];

	/// <summary>
	/// Reading a key clears it from UnusedKeys and writing adds it, so whatever stays in UnusedKeys
	/// after a template is processed was never read. A missing key throws KeyNotFoundException from
	/// the dictionary, after the removal.
	/// </summary>
	public string this[string key]
	{
		get
		{
			UnusedKeys.Remove(key);
			return _configDictionary[key];
		}
		set
		{
			_configDictionary[key] = value;
			UnusedKeys.Add(key);
		}
	}

	/// <summary>
	/// Attempt to parse the enum parameter from the string.
	/// The value must match an enum name; numeric values are rejected.
	/// Error provides a reasonably short list of the first 5 ordered enum names.
	/// </summary>
	/// <param name="type">type should be type of Enum.</param>
	/// <param name="key">Key used to find value in variable dictionary.</param>
	/// <param name="valueString">Value, as a string, to be converted to enum.</param>
	/// <exception cref="MacroParameterException">When parsing Report variables.</exception>
	/// <returns>Enum object; cast to type is required to get raw value.</returns>
	private static object GetEnum(Type type, string key, string valueString)
	{
		try
		{
			// Enum.TryParse accepts numeric strings, so "3" would map to whichever member has that
			// value; numbers are refused here.
			if (int.TryParse(valueString, out var _))
			{
				throw new MacroParameterException();
			}

			// Matching ignores case. IsDefined rejects values that parse but name no single
			// member, such as comma-joined names.
			if (!Enum.TryParse(type, valueString, true, out var value) || !Enum.IsDefined(type, value))
			{
				throw new MacroParameterException();
			}

			return value;
		}
		catch
		{
			// Every failure above, including the two explicit throws, ends here, so the message
			// always lists allowed names.
			var orderedAllowableStrings = Enum.GetNames(type)
				.OrderBy(n => n)
				.Take(5)
				.Where(s => !s.Contains("Unknown", StringComparison.Ordinal));

			var orderedAllowableStringsString = orderedAllowableStrings.ToHumanReadableString("'", ", ", " or ");

			var message = $"Parameter '{key}' must be a {type.Name}, such as: {orderedAllowableStringsString}. Received '{valueString}'.";

			throw new MacroParameterException(key, message);
		}
	}

	/// <summary>
	/// Parses a primitive type according to its type name. If the value cannot be converted to a given type, this method throws <see cref="MacroParameterException"/>.
	/// </summary>
	/// <param name="type">The primitive type name of the string to convert.</param>
	/// <param name="key">The variable key being retrieved.</param>
	/// <param name="valueString">The string to convert to a given primitive type.</param>
	/// <param name="delimiter">This character allows you to separate and parse a list of strings.</param>
	/// <exception cref="MacroParameterException">Thrown when <paramref name="valueString"/> cannot be converted to the primitive type specified by the <paramref name="type"/>.</exception>
	/// <returns>The primitive type if it succeeded otherwise throws a <see cref="MacroParameterException"/>.</returns>
	private object GetObject(Type type, string key, string valueString, char delimiter = ';')
	{
		ArgumentNullException.ThrowIfNull(type);

		Type genericArgumentType = null;

		// Nullable types are generic types.  The order of these checks is important.
		if (type.IsGenericType)
		{
			Type genericType = type.GetGenericTypeDefinition();

			if (genericType == typeof(Nullable<>))
			{
				Type underlyingType = Nullable.GetUnderlyingType(type);

				if (underlyingType is null)
				{
					return null;
				}

				// A null or empty string gives null for a nullable target; otherwise the
				// underlying type is parsed and boxed as that type.
				return
					!string.IsNullOrEmpty(valueString) ?
					Convert.ChangeType(underlyingType.IsEnum ?
					  GetEnum(underlyingType, key, valueString)
					: GetObject(underlyingType, key, valueString, delimiter)
				, underlyingType, System.Globalization.CultureInfo.InvariantCulture) : null;
			}
			else if (genericType == typeof(List<>))
			{
				genericArgumentType = type.GetGenericArguments().SingleOrDefault();

				// The result is a List<object> whatever the element type, with null for each empty
				// item: "a;;b" gives three items with the middle one null, and "" gives a single
				// null.
				return valueString
					.Split(delimiter)
					.Select((a) => !string.IsNullOrEmpty(a) ?
									(genericArgumentType?.IsEnum ?? false ?
									GetEnum(genericArgumentType, key, a)
									: GetObject(genericArgumentType, key, a, delimiter))
					: null)
					.ToList();
			}
			else
			{
				throw new NotSupportedException("Generic Type not supported: " + genericType.Name);
			}
		}
		else if (type.IsEnum)
		{
			return Convert.ChangeType(GetEnum(type, key, valueString), type, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Matched by the type's short name only; the namespace is not checked.
		switch (type.Name)
		{
			case "Char":
				if (!char.TryParse(valueString, out char charValue))
				{
					throw new MacroParameterException(key, "Parameter must be a char.  Received '" + valueString + "'.");
				}
				return charValue;
			case "String":
				return valueString;
			// int and long parsing use the current culture with integer style, so thousands
			// separators are rejected.
			case "Int32":
				if (!int.TryParse(valueString, out int intValue))
				{
					throw new MacroParameterException(key, "Parameter must be a 32-bit integer.  Received '" + valueString + "'.");
				}
				return intValue;
			case "Int64":
				if (!Int64.TryParse(valueString, out Int64 longValue))
				{
					throw new MacroParameterException(key, "Parameter must be a 64-bit integer.  Received '" + valueString + "'.");
				}
				return longValue;
			case "Single":
				// Invariant culture with thousands allowed: "1,234.5" parses as 1234.5 on any
				// machine.
				if (!float.TryParse(valueString, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out float singleValue))
				{
					throw new MacroParameterException(key, "Parameter must be a single-precision floating point number.  Received '" + valueString + "'.");
				}
				return singleValue;
			case "Double":
				if (!double.TryParse(valueString, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double doubleValue))
				{
					throw new MacroParameterException(key, "Parameter must be a double-precision floating point number.  Received '" + valueString + "'.");
				}
				return doubleValue;
			case "Guid":
				if (!Guid.TryParse(valueString, out Guid guidValue))
				{
					throw new MacroParameterException(key, "Parameter must be a Guid.  Received '" + valueString + "'.");
				}
				return guidValue;
			case "Boolean":
				// Only "true" or "false", in any case; "1" and "yes" fail.
				if (!bool.TryParse(valueString, out bool boolValue))
				{
					throw new MacroParameterException(key, "Parameter must be a boolean.  Received '" + valueString + "'.");
				}
				return boolValue;
			case "DateTimeOffset":
				if (!valueString.TryParseSupported(out DateTimeOffset dtValue))
				{
					throw new MacroParameterException(key, "Parameter must be a DateTimeOffset.  Received '" + valueString + "'.");
				}
				return dtValue;
			case "Color":
				if (!valueString.TryParseSupported(out Color colorValue))
				{
					throw new MacroParameterException(key, "Parameter must be a Color.  Received '" + valueString + "'.");
				}
				return colorValue;
			case "JObject":
				try
				{
					// Any exception, including the one from the null check, is replaced by the
					// same MacroParameterException below.
					return Newtonsoft.Json.Linq.JObject.Parse(valueString) ?? throw new MacroParameterException(key, "Parameter must be a JObject.  Received '" + valueString + "'.");
				}
				catch
				{
					throw new MacroParameterException(key, "Parameter must be a JObject.  Received '" + valueString + "'.");
				}
			case "JArray":
				try
				{
					return Newtonsoft.Json.Linq.JArray.Parse(valueString) ?? throw new MacroParameterException(key, "Parameter must be a JArray. Received '" + valueString + "'.");
				}
				catch
				{
					throw new MacroParameterException(key, "Parameter must be a JArray. Received '" + valueString + "'.");
				}
			case "Object": // This will pass any valueString as-is
				return valueString;
			default:
				throw new NotSupportedException("Missing type in ReportJobVariables: " + type.Name);
		}
	}

	/// <summary>
	/// Remove keys from a ReportJobVariables.
	/// Currently used to remove keys starting with "AWS".
	/// </summary>
	/// <param name="keys">One or more exact strings to match.</param>
	public void RemoveKeys(string[] keys)
	{
		// A null or empty array is a no-op; keys that are not present are skipped.
		if (keys == null || keys.Length == 0)
		{
			return;
		}

		foreach (var key in keys)
		{
			_ = _configDictionary.Remove(key);
			_ = UnusedKeys.Remove(key);
		}
	}

	/// <summary>
	/// Check for a key.
	/// </summary>
	public bool ContainsKey(string key) => _configDictionary.ContainsKey(key);

	/// <summary>
	/// Enumerating does not touch UnusedKeys, unlike the indexer getter.
	/// </summary>
	public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
	{
		return _configDictionary.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return _configDictionary.GetEnumerator();
	}
}
