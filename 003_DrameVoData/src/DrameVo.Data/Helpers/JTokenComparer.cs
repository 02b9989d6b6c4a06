using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DrameVo.Data.Helpers;

/// <summary>
/// A comparer for JTokens that uses deep equality checks.
/// </summary>
public class JTokenComparer : IEqualityComparer<JToken>
{
    /// <summary>
    /// Determines whether two JTokens are equal by comparing their elements.
    /// </summary>
    public bool Equals(JToken? x, JToken? y)
    {
        // Two null tokens compare as unequal, and a null never equals a non-null token.
        if (x != null && y != null)
        {
            return JToken.DeepEquals(x, y);
        }
        return false;
    }

    /// <summary>
    /// Returns a hash code for the specified JToken based on its string representation.
    /// </summary>
    public int GetHashCode(JToken obj)
    {
        if (obj == null)
        {
            return 0;
        }
        // The hash is built from the token's full rendered text, so its cost grows with the size
        // of the token.
        return obj.ToString().GetHashCode();
    }
}
