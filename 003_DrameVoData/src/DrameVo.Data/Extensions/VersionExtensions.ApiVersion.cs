namespace DrameVo.Data.Extensions;

public static partial class VersionExtensions
{
    /// <summary>
    /// The version of this build (major.minor.build.revision), from the assembly file version.
    /// </summary>
    public static string ApiVersion => ThisAssembly.AssemblyFileVersion;
}
