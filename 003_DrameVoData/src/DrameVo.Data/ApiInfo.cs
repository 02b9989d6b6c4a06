/*
 * Describes the running API as key/value rows: build configuration, versions, commit date and id,
 * host machine, runtime and environment name. The static ApiInfos property builds this list from
 * assembly metadata and the process environment, then exposes it as a queryable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace DrameVo.Data;

/// <summary>
/// The <see cref="ApiInfo"/>  class.
/// </summary>
public class ApiInfo : IdentifiedItem
{
    /// <summary>
    /// Filled on the first read of ApiInfos and reused for the rest of the process.
    /// </summary>
    private static IQueryable<ApiInfo>? _apiInfos;

    public ApiInfoKey Key { get; set; }
    public string Value { get; set; }

    public static IQueryable<ApiInfo> ApiInfos => _apiInfos ??= GenerateApiInfos();

    public ApiInfo()
    {
        Value = string.Empty;
    }

    public ApiInfo(ApiInfoKey key, string value)
    {
        // The Id is the numeric value of the key, so each key maps to the same Id on every build.
        Id = (int)key;
        // The creation time is set to the commit date, so rows from the same build carry the same
        // timestamp.
        CreatedDateTimeUtc = ThisAssembly.GitCommitDate;
        Key = key;
        Value = value;
    }

    private static IQueryable<ApiInfo> GenerateApiInfos()
    {
        Version version = new(ThisAssembly.AssemblyFileVersion);
        DateTime commitDate = ThisAssembly.GitCommitDate;

        // The environment entry falls back to "Unknown" when the DrameVo_Environment variable is
        // not set.
        List<ApiInfo> apiInfos =
        [
            new ApiInfo(ApiInfoKey.AssemblyConfiguration, ThisAssembly.AssemblyConfiguration),
            new ApiInfo(ApiInfoKey.AssemblyFileVersion, ThisAssembly.AssemblyFileVersion),
            new ApiInfo(ApiInfoKey.AssemblyInformationalVersion, ThisAssembly.AssemblyInformationalVersion),
            new ApiInfo(ApiInfoKey.GitCommitDate, commitDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
            new ApiInfo(ApiInfoKey.GitCommitId, ThisAssembly.GitCommitId),
            new ApiInfo(ApiInfoKey.Version, $"{version.Major}.{version.Minor}.{version.Build}"),
            new ApiInfo(ApiInfoKey.ApiHostName, Environment.MachineName),
            new ApiInfo(ApiInfoKey.RuntimeVersion, RuntimeInformation.FrameworkDescription),
            new ApiInfo(ApiInfoKey.Environment, Environment.GetEnvironmentVariable("DrameVo_Environment") ?? "Unknown")
        ];

        return apiInfos.AsQueryable();
    }
}
