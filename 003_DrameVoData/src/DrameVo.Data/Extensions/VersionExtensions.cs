/*
 * Derives shorter forms from the dot-separated ApiVersion string. These are its first two parts,
 * its first three parts, its third part as a number, and its first two parts parsed as integers.
 */
using System.Globalization;

namespace DrameVo.Data.Extensions;

public static partial class VersionExtensions
{
    public static string MajorMinorVersion
    {
        get
        {
            return string.Join('.', ApiVersion.Split('.').Take(2));
        }
    }

    public static string MajorMinorPatchVersion
    {
        get
        {
            return ApiVersion.ToMajorMinorPatch();
        }
    }

    public static string ToMajorMinorPatch(this string version)
    {
        var parts = version.Split('.');
        if (parts is null || parts.Length <= 3)
        {
            return version;
        }

        return string.Join('.', parts.Take(3));
    }

    public static int? PatchVersion
    {
        get
        {
            var versionTokens = ApiVersion.Split('.');
            // A missing or non-numeric third part gives null, e.g. "1.2.3-beta" splits to a third
            // token "3-beta".
            if (versionTokens is not { Length: >= 3 } || !int.TryParse(versionTokens[2], CultureInfo.InvariantCulture, out int patchNumber))
            {
                return null;
            }

            return patchNumber;
        }
    }

    public static (int Major, int Minor) GetVersionComponents()
    {
        var components = ApiVersion.Split('.').Take(2).ToList();
        // Unlike PatchVersion, this throws when ApiVersion has fewer than two parts or a
        // non-numeric one.
        return (int.Parse(components[0], CultureInfo.InvariantCulture), int.Parse(components[1], CultureInfo.InvariantCulture));
    }
}
