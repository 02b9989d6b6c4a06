/*
 * Inspects and reshapes Json.NET tokens for display. It finds repeated items, classifies an array
 * as a flat list or as one of two table shapes, turns arrays into rows of strings or tokens, and
 * picks an icon and label for a token's type. Duplicate detection uses JTokenComparer for
 * equality, not references. ToJTokenTable relies on IsJObjectTable to choose between a
 * header-plus-rows layout for arrays of objects and a plain children-per-row layout for everything
 * else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVo.Data.Helpers;
using Newtonsoft.Json.Linq;

namespace DrameVo.Data.Extensions
{
    public static class JArrayExtensions
    {
        /// <summary>
        /// Returns every occurrence after the first of each repeated token, in source order; e.g.
        /// [a, b, a, a] yields [a, a]. The list is built eagerly, so the source is enumerated once.
        /// </summary>
        public static IEnumerable<JToken> GetDuplicateItems(this IEnumerable<JToken> source)
        {
            ArgumentNullException.ThrowIfNull(source, nameof(source));
            var list = new List<JToken>();
            var set = new HashSet<JToken>(new JTokenComparer());
            foreach (var element in source)
            {
                if (!set.Add(element))
                {
                    list.Add(element);
                }
            }
            return list;
        }

        public static IEnumerable<JToken> GetDistinctJTokens(this JToken jToken)
        {
            // Groups the token's children and keeps one key per group seen more than once, so [1,
            // 2, 1, 1] yields [1]. A null token gives an empty sequence, and the query is lazy.
            return jToken?.GroupBy(arr => arr, new JTokenComparer()).Where(group => group.Count() > 1).Select(group => group.Key) ?? Array.Empty<JToken>();
        }

        /// <summary>
        /// True when no element is itself an array, so an empty array or a mix of objects and
        /// scalars counts as a list; null gives false.
        /// </summary>
        public static bool IsList(this JArray jArray)
        {
            if (jArray == null) return false;
            foreach (var jToken in jArray)
            {
                if (jToken.Type == JTokenType.Array)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Matches an array of arrays whose inner arrays hold no further arrays.
        /// </summary>
        public static bool IsJArrayTable(this JArray jArray)
        {
            if (jArray == null) return false;

            var hasItems = false;

            foreach (var jToken in jArray)
            {
                hasItems = true;
                if (jToken.Type != JTokenType.Array)
                {
                    return false;
                }

                foreach (var jSubToken in jToken.Children())
                {
                    if (jSubToken.Type == JTokenType.Array)
                    {
                        return false;
                    }
                }
            }

            // hasItems makes an empty array return false here, unlike IsList.
            return hasItems;
        }

        public static bool IsTable(this JArray jArray)
        {
            // A null array yields false from both checks.
            return jArray.IsJArrayTable() || jArray.IsJObjectTable();
        }

        public static bool IsJObjectTable(this JArray jArray)
        {
            if (jArray == null) return false;

            var hasItems = false;

            foreach (var jToken in jArray)
            {
                hasItems = true;
                // Any non-object element, including a null token, disqualifies the whole array.
                if (jToken is not JObject)
                {
                    return false;
                }
            }

            return hasItems;
        }

        public static List<List<string>> ToStringTable(this JArray jArray)
        {
            // Each element becomes a row of its children's text; for an object element the
            // children are its properties, and a scalar element yields an empty row.
            return jArray?.Select(jToken => jToken.Children().Select(c => c.ToString()).ToList()).ToList() ?? new List<List<string>>();
        }

        public static List<List<JToken>> ToJTokenTable(this JArray jArray)
        {
            if (jArray == null) return new List<List<JToken>>();

            if (jArray.IsJObjectTable())
            {
                // A set keeps each property name once, and the same set is walked for the header
                // row and for every data row, so the cells line up with the headers.
                var headers = new HashSet<string>();
                foreach (var jToken in jArray.Where(jToken => jToken is JObject))
                {
                    var properties = (jToken as JObject)?.Properties();
                    if (properties != null)
                    {
                        foreach (var prop in properties)
                        {
                            headers.Add(prop.Name);
                        }
                    }
                }

                // Row 0 holds the header names as string tokens; data rows follow it.
                var table = new List<List<JToken>> { headers.Select(name => JToken.FromObject(name)).ToList() };
                foreach (var jToken in jArray.Where(jToken => jToken is JObject))
                {
                    var row = new List<JToken>();
                    foreach (var header in headers)
                    {
                        // Names are matched case-sensitively with invariant-culture comparison.
                        var property = (jToken as JObject)?.Property(header, StringComparison.InvariantCulture);
                        if (property != null)
                        {
                            row.Add(property.Value);
                        }
                        else
                        {
                            // A missing property becomes an empty-string cell, so every row has
                            // one cell per header; e.g. [{a:1},{b:2}] gives a header row with a
                            // and b, then two rows each holding one value and one empty string.
                            row.Add(JToken.FromObject(string.Empty));
                        }
                    }
                    table.Add(row);
                }
                return table;

            }

            // Any other array, including an empty one or an array of arrays, maps each element's
            // children straight into a row.
            return jArray.Select(jToken => jToken.Children().Select(c => c).ToList()).ToList();
        }

        /// <summary>
        /// Maps a token's type to Font Awesome class names and a label; a null token gets the
        /// "Unknown" label without the fa-fw fixed-width class.
        /// </summary>
        public static (string icon, string description) IconDetails(this JToken jToken)
        {
            return jToken is null
                ? ("fas fa-question", "Unknown")
                : jToken.Type switch
                {
                    JTokenType.None => ("fa-fw fas fa-question", "Unknown"),
                    JTokenType.Object => ("fa-fw fas fa-box", "Object"),
                    JTokenType.Array => ("fa-fw fab fa-js", "Array"),
                    JTokenType.Constructor => ("fa-fw far fa-plus", "Constructor"),
                    JTokenType.Property => ("fa-fw fab fa-product-hunt", "Property"),
                    JTokenType.Comment => ("fa-fw fas fa-text", "Comment"),
                    JTokenType.Integer => ("fa-fw fas fa-tally", "Integer"),
                    JTokenType.Float => ("fa-fw fas fa-calculator", "Float"),
                    JTokenType.String => ("fa-fw fas fa-text", "String"),
                    JTokenType.Boolean => ("fa-fw fas fa-lightbulb", "Boolean"),
                    JTokenType.Null => ("fa-fw far fa-empty-set", "Null"),
                    JTokenType.Undefined => ("fa-fw fas fa-question", "Unknown"),
                    JTokenType.Date => ("fa-fw far fa-calendar", "Date"),
                    JTokenType.Raw => ("fa-fw fas fa-starship", "Raw"),
                    JTokenType.Bytes => ("fa-fw far fa-database", "Bytes"),
                    JTokenType.Guid => ("fa-fw fas fa-cat-space", "Guid"),
                    JTokenType.Uri => ("fa-fw far fa-external-link", "Uri"),
                    JTokenType.TimeSpan => ("fa-fw far fa-calendar", "TimeSpan"),
                    _ => ("fa-fw fas fa-question", "Unknown")
                };
        }
    }
}
