/*
 * Names items of API build and host information, numbered 1 to 9, each with a Description
 * attribute giving a readable label. No member has 0, so default(ApiInfoKey) matches no name.
 */
using System.ComponentModel;

namespace DrameVo.Data
{
    public enum ApiInfoKey
    {
        [Description("Version")]
        Version = 1,

        [Description("Assembly File Version")]
        AssemblyFileVersion = 2,

        [Description("Assembly Configuration")]
        AssemblyConfiguration = 3,

        [Description("Git Commit Date")]
        GitCommitDate = 4,

        [Description("Git Commit ID")]
        GitCommitId = 5,

        [Description("Assembly Informational Version")]
        AssemblyInformationalVersion = 6,

        [Description("API Host Name")]
        ApiHostName = 7,

        [Description("Runtime Version")]
        RuntimeVersion = 8,

        [Description("Environment")]
        Environment = 9,
    }
}
