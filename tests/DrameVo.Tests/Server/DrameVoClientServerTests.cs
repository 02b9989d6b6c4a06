/*
 * Runs the DrameVo client library over HTTP against the server that StandInServerFixture starts in
 * process and shares across this class. The tests cover exchanging the token for a JWT, creating,
 * reading, updating and deleting an entity, agent request timeouts, and listing and downloading
 * content library files.
 */
using DrameVo.Api;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;
using DrameVo.Data;

namespace DrameVo.Tests.Server;

/// <summary>
/// The client library against the stand-in DrameVo API server.
/// </summary>
public class DrameVoClientServerTests(StandInServerFixture server) : IClassFixture<StandInServerFixture>
{
    [Fact]
    public async Task GetJwtFromTokenAsync_WithTheServersToken_GivesABearerTokenTheServerAccepts()
    {
        // The JWT comes from the fixture's token name and key, and the client authenticates with
        // it as a bearer token.
        var authenticationResponse = await DrameVoClient.GetJwtFromTokenAsync(server.Url, StandInServerFixture.TokenName, StandInServerFixture.TokenKey, CancellationToken.None);
        using var client = new DrameVoClient(new DrameVoClientOptions { Url = server.Url, AccessToken = authenticationResponse.AccessToken, AuthMechanism = AuthMechanism.Jwt });

        Assert.Equal("bearer", authenticationResponse.TokenType);
        // No assert follows. The test passes when this call completes without throwing.
        await client.CheckCredentialsAsync(CancellationToken.None);
    }

    [Fact]
    public async Task GetJwtFromTokenAsync_WithAWrongKey_ThrowsUnauthorized()
    {
        // A wrong key must surface as DrameVoClientUnauthorizedException.
        await Assert.ThrowsAsync<DrameVoClientUnauthorizedException>(
            () => DrameVoClient.GetJwtFromTokenAsync(server.Url, StandInServerFixture.TokenName, "wrong-key", CancellationToken.None));
    }

    [Fact]
    public async Task Entity_IsCreatedReadUpdatedAndDeleted()
    {
        using var client = await server.CreateClientAsync();

        // The server assigns the id, and the create result carries it.
        var created = await client.CreateAsync(new SyncScriptVersion { SyncScriptId = 7, VersionNumber = 1, CSharpBody = "return 1;" }, CancellationToken.None);
        var read = await client.GetAsync<SyncScriptVersion>(created.Id, CancellationToken.None);
        // Only the changed field is sent, as an anonymous object. The asserts expect the other
        // fields to keep their values.
        var updated = await client.UpdateAsync<SyncScriptVersion>(created.Id, new { CSharpBody = "return 2;" }, CancellationToken.None);
        await client.DeleteAsync<SyncScriptVersion>(created.Id, CancellationToken.None);

        Assert.True(created.Id > 0);
        Assert.Equal((7, 1, "return 1;"), (read.SyncScriptId, read.VersionNumber, read.CSharpBody));
        Assert.Equal((7, 1, "return 2;"), (updated.SyncScriptId, updated.VersionNumber, updated.CSharpBody));
        // After deletion, counting by the deleted id must give 0.
        Assert.Equal(0, await client.CountAsync<SyncScriptVersion>(version => version.Id == created.Id));
    }

    [Fact]
    public async Task GetAgentResponseAsync_WithNoAnswer_ReportsTheTimeout()
    {
        using var requester = await server.CreateClientAsync();

        // No answer arrives within the 300 ms TimeoutMs, so the call returns a response with
        // Unknown type and a timeout exception instead of throwing.
        var answered = await requester.GetAgentResponseAsync(new AgentRequest { Type = AgentRequestType.Sql, Content = "SELECT 3", TimeoutMs = 300 }, CancellationToken.None);

        Assert.Equal(AgentResponseType.Unknown, answered.AgentResponseType);
        Assert.Equal("Agent request exceeded the timeout of 300ms", answered.Exception?.Message);
    }

    [Fact]
    public async Task ContentLibrary_ListsAndDownloadsTheNodeTypeFiles()
    {
        using var client = await server.CreateClientAsync();

        // The fixture's node types folder holds one file, so Single must find it. Its Path is then
        // used for the download.
        var fileModel = Assert.Single(await client.GetAllFilesAsync(StandInServerFixture.NodeTypesPath));
        using var stream = await client.DownloadFileAsync(fileModel.Path);
        using var reader = new StreamReader(stream);

        Assert.Equal((StandInServerFixture.NodeTypeFileName, FileModelType.File), (fileModel.Name, fileModel.Type));
        Assert.Equal(StandInServerFixture.NodeTypeFileContent, await reader.ReadToEndAsync());
    }
}
