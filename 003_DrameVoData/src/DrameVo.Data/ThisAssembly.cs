using System.Globalization;
using System.Reflection;

/// <summary>
/// Build facts of this assembly, as ApiInfo reports them: the version and configuration attributes
/// the SDK writes, and the git commit that DrameVo.Data.csproj adds as assembly metadata.
/// </summary>
internal static class ThisAssembly
{
    private static readonly Assembly _assembly = typeof(ThisAssembly).Assembly;

    /// <summary>
    /// Each property falls back instead of throwing when its attribute is absent, so reporting
    /// never fails on a build without them.
    /// </summary>
    internal static string AssemblyFileVersion => _assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? "0.0.0.0";

    internal static string AssemblyConfiguration => _assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? string.Empty;

    internal static string AssemblyInformationalVersion => _assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? AssemblyFileVersion;

    internal static string GitCommitId => GetMetadata("GitCommitId") ?? string.Empty;

    /// <summary>
    /// Missing or unparsable metadata gives DateTime.MinValue; any offset in the value is converted
    /// to UTC.
    /// </summary>
    internal static DateTime GitCommitDate =>
        DateTimeOffset.TryParse(GetMetadata("GitCommitDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var commitDate)
            ? commitDate.UtcDateTime
            : DateTime.MinValue;

    /// <summary>
    /// First attribute whose key matches exactly and case-sensitively; null when there is none.
    /// </summary>
    private static string? GetMetadata(string key)
        => _assembly.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(attribute => attribute.Key == key)?.Value;
}
