/*
 * An xUnit fixture. InitializeAsync writes one node type file into a fresh temp content folder. It
 * then starts the DrameVo server app in process, passing the token, the content folder and a
 * port-0 loopback URL as command-line settings, and reads Url back after the start.
 * CreateClientAsync exchanges the token for a JWT to build authenticated clients, and DisposeAsync
 * stops the app and deletes the folder.
 */
using DrameVo.Api;
using DrameVo.Api.Shared;
using DrameVo.Server;
using Microsoft.AspNetCore.Builder;

namespace DrameVo.Tests.Server;

/// <summary>
/// Starts the stand-in DrameVo API server (stubs/DrameVo.Server) in this process on a free loopback port,
/// with its own token and a content folder holding one node type file.
/// </summary>
public sealed class StandInServerFixture : IAsyncLifetime
{
    public const string TokenName = "tests-token";
    public const string TokenKey = "tests-token-key";
    public const string NodeTypesPath = "/Library/MonitorMagic/NodeTypes";
    public const string NodeTypeFileName = "Sample.cs";
    public const string NodeTypeFileContent = "namespace Sample;";

    /// <summary>
    /// The Guid keeps the folders of different fixture instances apart.
    /// </summary>
    private readonly string _contentFolder = Path.Combine(Path.GetTempPath(), "DrameVo.Tests.Server." + Guid.NewGuid().ToString("N"));
    private WebApplication? _application;

    public string Url { get; private set; } = string.Empty;

    public async Task InitializeAsync()
    {
        // Mirrors NodeTypesPath under the content folder, so the server serves the file at that
        // path.
        var nodeTypesFolder = Path.Combine(_contentFolder, "Library", "MonitorMagic", "NodeTypes");
        Directory.CreateDirectory(nodeTypesFolder);
        await File.WriteAllTextAsync(Path.Combine(nodeTypesFolder, NodeTypeFileName), NodeTypeFileContent);

        _application = DrameVoServer.CreateApplication(
        [
            "--urls=http://127.0.0.1:0",
            $"--{DrameVoServer.SettingsSection}:TokenName={TokenName}",
            $"--{DrameVoServer.SettingsSection}:TokenKey={TokenKey}",
            $"--{DrameVoServer.SettingsSection}:ContentFolder={_contentFolder}",
            "--Logging:LogLevel:Default=Warning"
        ]);
        await _application.StartAsync();
        // Single requires exactly one bound URL. Clients and token requests use it.
        Url = _application.Urls.Single();
    }

    public async Task<DrameVoClient> CreateClientAsync()
    {
        var authenticationResponse = await DrameVoClient.GetJwtFromTokenAsync(Url, TokenName, TokenKey, CancellationToken.None);
        return new DrameVoClient(new DrameVoClientOptions
        {
            Url = Url,
            AccessToken = authenticationResponse.AccessToken,
            AuthMechanism = AuthMechanism.Jwt
        });
    }

    public async Task DisposeAsync()
    {
        // Null if InitializeAsync failed before the app was created.
        if (_application is not null)
        {
            await _application.DisposeAsync();
        }

        Directory.Delete(_contentFolder, recursive: true);
    }
}
