/*
 * Downloads node type source files from a remote DrameVo service into a configured local folder,
 * then compiles every *.cs file there into one in-memory assembly with Roslyn and loads it.
 * Download failures are logged and swallowed, so files already in the folder can still be
 * compiled. A missing folder is created, while an empty folder, a file without a namespace line, a
 * compile error or a missing Metadata property throws. Each source file is keyed by its namespace
 * plus its file-name prefix, and that same key is later used to find the compiled type and read
 * its static Metadata value. The loaded assembly and the per-type metadata are returned together.
 */
using DrameVo.Api;
using DrameVo.Api.Exceptions;
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Data;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection.Metadata;
using System.Text.RegularExpressions;

namespace DrameVo.Agent.MonitorMagic.Services;

/// <summary>
/// Compiles Node Types from a directory into a single Assembly
/// </summary>
internal partial class AgentCompiler : IAgentCompiler
{
    private readonly IOptions<AgentConfiguration> _agentConfigurationOptions;
    private readonly ILogger<AgentCompiler> _logger;
    private readonly DirectoryInfo _nodeTypesDirectoryInfo;

    public AgentCompiler(
        IOptions<AgentConfiguration> agentConfigurationOptions,
        ILogger<AgentCompiler> logger)
    {
        _agentConfigurationOptions = agentConfigurationOptions;
        _logger = logger;

        // The source folder is required: a null value makes construction throw, so no instance
        // exists without a folder to work with.
        string? nodeTypesSourceFolder = _agentConfigurationOptions.Value.MonitorMagic?.NodeTypesSourceFolder;
        if (nodeTypesSourceFolder is null)
        {
            throw new InvalidOperationException("Should not have instantiated an Agent compiler as no source folder is specified in configuration.");
        }
        _nodeTypesDirectoryInfo = new(nodeTypesSourceFolder);
    }

    /// <inheritdoc />
    public async Task<NodeTypeAssemblyAndMetadata> CompileAsync(CancellationToken cancellationToken)
    {
        // Any exception in the download phase, cancellation included, ends the download and is
        // only logged as a warning below. Compilation then goes ahead with whatever files are on
        // disk.
        try
        {
            _logger.LogInformation("Downloading Node Types to {NodeTypesFolder}", _nodeTypesDirectoryInfo.FullName);

            DrameVoClientOptions drameVoClientOptions = await _agentConfigurationOptions.Value.GetDrameVoClientOptionsAsync(cancellationToken).ConfigureAwait(false);
            using DrameVoClient drameVoClient = new(drameVoClientOptions);

            // Both remote paths are tried in order and write into the same local folder. A file of
            // the same name in the second path therefore replaces the copy taken from the first.
            string[] possibleNodeTypesMonitorPaths = new[]
            {
                "/Library/MonitorMagic/NodeTypes",
                "/MonitorMagic/NodeTypes"
            };

            foreach (string remotePath in possibleNodeTypesMonitorPaths)
            {
                _logger.LogInformation("Determining files in {RemotePath}", remotePath);
                List<FileModel> nodeTypeFileModels;
                try
                {
                    nodeTypeFileModels = (await drameVoClient.GetAllFilesAsync(remotePath, cancellationToken: cancellationToken).ConfigureAwait(false)).ToList();
                }
                catch (DrameVoClientWebRequestException ex) when (ex.Message == "Not Found")
                {
                    _logger.LogInformation(ex, "No files found in {RemotePath}", remotePath);
                    continue;
                }

                _logger.LogInformation("Found {NodeTypesCount} files from {RemotePath}.", nodeTypeFileModels.Count, remotePath);

                // The local folder is created only once a remote listing succeeds.
                Directory.CreateDirectory(_nodeTypesDirectoryInfo.FullName);
                int fileIndex = 0;
                foreach (FileModel nodeTypeFileModel in nodeTypeFileModels)
                {
                    // The pre-increment gives a 1-based position, e.g. "Downloading 1 of 3" for
                    // the first of three files.
                    _logger.LogInformation("Downloading {NodeTypesCount} of {NodeTypesTotal} from {FullRemotePath}", ++fileIndex, nodeTypeFileModels.Count, remotePath + "/" + nodeTypeFileModel.Name);
                    using Stream stream = await drameVoClient.DownloadFileAsync(nodeTypeFileModel.Path, cancellationToken).ConfigureAwait(false);
                    // Only the remote file Name is used, so each file lands directly in the local
                    // folder whatever its remote Path.
                    string localPath = Path.Combine(_nodeTypesDirectoryInfo.FullName, nodeTypeFileModel.Name);
                    // File.Create truncates an existing file, so a re-download replaces the old
                    // content.
                    await using FileStream fileStream = File.Create(localPath);
                    await stream.CopyToAsync(fileStream, cancellationToken).ConfigureAwait(false);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Could not download Node Types.  Continuing with any already-downloaded files.");
        }

        _logger.LogInformation("Compiling Node Types from {NodeTypesFolder}", _nodeTypesDirectoryInfo.FullName);

        // After the download phase the folder may still be missing, for example when every remote
        // path returned "Not Found" or the download failed early.
        if (!_nodeTypesDirectoryInfo.Exists)
        {
            try
            {
                _logger.LogInformation("Node Types folder {NodeTypesFolder} does not exist. Creating...", _nodeTypesDirectoryInfo.FullName);
                _nodeTypesDirectoryInfo.Create();
                _logger.LogInformation("Node Types folder {NodeTypesFolder} created.", _nodeTypesDirectoryInfo.FullName);
            }
            catch (IOException ex)
            {
                _logger.LogError(ex, "Could not create Node Types folder {NodeTypesFolder}", _nodeTypesDirectoryInfo.FullName);
                throw new InvalidOperationException("Could not create Node Types folder " + _nodeTypesDirectoryInfo.FullName, ex);
            }
        }
        // The search is not recursive: only .cs files directly in the folder are compiled.
        FileInfo[] nodeTypeFiles = _nodeTypesDirectoryInfo.GetFiles("*.cs")
            ?? throw new InvalidOperationException("Could not get the node type files from Node Types folder \"" + _nodeTypesDirectoryInfo.FullName + "\"");

        _logger.LogInformation("Found {NodeTypesCount} Node Type files in {NodeTypesFolder}", nodeTypeFiles.Length, _nodeTypesDirectoryInfo.FullName);

        if (nodeTypeFiles.Length == 0)
        {
            throw new InvalidOperationException("No node type files found in Node types folder \"" + _nodeTypesDirectoryInfo.FullName + "\".");
        }

        Dictionary<string, string> codeFiles = new Dictionary<string, string>();

        foreach (FileInfo nodeTypeFile in nodeTypeFiles)
        {
            // The node type name is the file name up to the first hyphen. For example,
            // "Ping-v2.cs" gives "Ping", and "Ping.cs" gives "Ping".
            string nodeTypeName = Path.GetFileNameWithoutExtension(nodeTypeFile.Name).Split("-")[0];

            if (!codeFiles.ContainsKey(nodeTypeName))
            {
                string code = await File.ReadAllTextAsync(nodeTypeFile.FullName, cancellationToken).ConfigureAwait(false);
                // The multiline pattern takes the first line that starts with "namespace ".
                // Trimming and TrimEnd(';') strip a trailing semicolon or whitespace such as a
                // carriage return.
                Match namespaceMatch = NamespaceRegex().Match(code);
                if (!namespaceMatch.Success)
                {
                    throw new InvalidOperationException("Could not find namespace in " + nodeTypeFile.FullName);
                }
                // The key must equal the compiled class's full name, because the code below looks
                // the type up by this key. For example, namespace
                // "DrameVo.MonitorMagic.NodeTypes.Common.Availability" with "Ping.cs" expects a
                // class of exactly that namespace named Ping.
                string codeFileKey = namespaceMatch.Groups[1].Value.Trim().TrimEnd(';') + "." + nodeTypeName;

                // Common usings are put in front of each source so node type files need not
                // declare them. This pushes every line down by seven, so compiler diagnostics
                // report lines seven higher than the file on disk.
                codeFiles[codeFileKey] =
                    "using DrameVo.Data;\n" +
                    "using System;\n" +
                    "using System.Net.Sockets;\n" +
                    "using System.Linq;\n" +
                    "using System.Threading;\n" +
                    "using System.Threading.Tasks;\n" +
                    "using System.Collections.Generic;\n" +
                    code;
            }
        }

        CSharpParseOptions options = CSharpParseOptions.Default.WithLanguageVersion(LanguageVersion.Latest);
        List<SyntaxTree> codeSyntaxTrees = codeFiles.Select(codeFile =>
        {
            // The key becomes the tree's file path, so compile diagnostics name the node type
            // rather than a disk path.
            return CSharpSyntaxTree.ParseText(codeFile.Value, options).WithFilePath(codeFile.Key);
        }).ToList();

        // References are built from assemblies already loaded in this process. This lets node
        // types use agent, data and API types, including the interfaces they implement. The Debug
        // optimization level keeps the emitted code unoptimized.
        CSharpCompilation compilation =
            CSharpCompilation.Create("NodeTypes", codeSyntaxTrees, new[]
            {
                CreateMetadataReference(typeof(object).Assembly),
                CreateMetadataReference(typeof(ILogger).Assembly),
                CreateMetadataReference(typeof(List<>).Assembly),
                CreateMetadataReference(typeof(IPNetwork2).Assembly),
                CreateMetadataReference(typeof(AddressFamily).Assembly),
                // Must allow node types to use interfaces
                CreateMetadataReference(System.Reflection.Assembly.Load("DrameVo.Agent")),
                CreateMetadataReference(System.Reflection.Assembly.Load("DrameVo.Data")),
                CreateMetadataReference(System.Reflection.Assembly.Load("DrameVo.Api.Shared")),

                CreateMetadataReference(System.Reflection.Assembly.Load("System.Private.CoreLib")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Runtime")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Linq")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Linq.Parallel")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Core")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Collections")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Collections.Concurrent")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Net.Primitives")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Net.Sockets")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Net.Ping")),
                CreateMetadataReference(System.Reflection.Assembly.Load("System.Net.NetworkInformation"))
            }, new CSharpCompilationOptions(
                OutputKind.DynamicallyLinkedLibrary,
                optimizationLevel: OptimizationLevel.Debug));

        // Emit the compilation and save it to a MemoryStream.
        using MemoryStream memoryStream = new MemoryStream();
        // Only the IL is emitted, into memory; no symbols file or on-disk assembly is written.
        Microsoft.CodeAnalysis.Emit.EmitResult emitResult = compilation.Emit(memoryStream, cancellationToken: cancellationToken);
        if (!emitResult.Success)
        {
            // Severity sorts Hidden < Info < Warning < Error, so descending order logs errors
            // first, followed by warnings and lesser diagnostics.
            foreach (Diagnostic diagnostic in emitResult.Diagnostics.OrderByDescending(d => d.Severity))
            {
                _logger.LogError("{Severity}: {Location}: {Message}", diagnostic.Severity, diagnostic.Location,
                    diagnostic.GetMessage(CultureInfo.InvariantCulture));
            }
            throw new InvalidOperationException("Compilation failed. See log for details.");
        }

        // Load the compiled assembly.
        memoryStream.Seek(0, SeekOrigin.Begin);
        // Loading from a byte array creates a distinct assembly on each call, so every
        // CompileAsync call loads another copy, and none is unloaded.
        System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(memoryStream.ToArray());

        // Every compiled file must yield a type under its key that has a public static Metadata
        // property returning a NodeTypeMetadata. A single file that fails these checks makes the
        // whole call throw.
        Dictionary<string, TypeAndMetadata> nodeTypeWithMetadata = codeFiles.ToDictionary(codeFile => codeFile.Key, codeFile =>
        {
            string fullTypeName = codeFile.Key;

            Type? type = assembly.GetType(fullTypeName);
            if (type is null)
            {
                throw new InvalidOperationException("Could not get type " + fullTypeName);
            }

            // GetValue(null) reads the static property. The "as" cast gives null when the value is
            // not a NodeTypeMetadata, and that leads to the second exception.
            NodeTypeMetadata? metadata = (type.GetProperty("Metadata", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                ?? throw new InvalidOperationException("Could not get metadata property for " + fullTypeName)).GetValue(null) as NodeTypeMetadata
                ?? throw new InvalidOperationException("Could not get metadata for " + fullTypeName);

            return new TypeAndMetadata
            {
                Type = type,
                Metadata = metadata,
            };
        });

        return new NodeTypeAssemblyAndMetadata
        {
            Assembly = assembly,
            NodeTypes = nodeTypeWithMetadata,
        };
    }

    /// <summary>
    /// The running assembly's metadata is read in place, without copying, so no assembly file on
    /// disk is needed. The pointer stays valid only while that assembly remains loaded. Dynamic
    /// assemblies have no raw metadata to read and are rejected.
    /// </summary>
    private static unsafe MetadataReference CreateMetadataReference(System.Reflection.Assembly assembly)
    {
        if (!assembly.TryGetRawMetadata(out byte* blob, out int length))
        {
            throw new InvalidOperationException("Dynamic assemblies without metadata are not supported.");
        }
        return AssemblyMetadata.Create(ModuleMetadata.CreateFromMetadata((nint)blob, length)).GetReference();
    }

    #region Compilation and Wrapper

    /// <summary>
    /// The regex is source-generated. Multiline makes ^ and $ match at each line, so the namespace
    /// line may appear anywhere in the file.
    /// </summary>
    [GeneratedRegex("^namespace (.+?);?$", RegexOptions.Multiline)]
    private static partial Regex NamespaceRegex();

    #endregion
}
