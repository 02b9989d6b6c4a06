/*
 * Checks the client's SignalR notifications against the fixture server's hub. One client
 * subscribes and another creates agent requests. Notifications go through a Channel that the test
 * reads with a ten-second limit. The tests cover filtering by subject id, Unsubscribe for one
 * action, and the SessionRevoked event raised when the server revokes sessions.
 */
using System.Net.Http.Headers;
using System.Threading.Channels;
using DrameVo.Api;
using DrameVo.Api.Events;
using DrameVo.Api.Shared;
using DrameVo.Api.Shared.Agent;
using DrameVo.Tests.Server;

namespace DrameVo.Tests.SignalR;

/// <summary>
/// The client's SignalR notifications against the hub of the stand-in DrameVo API server.
/// </summary>
public class DrameVoClientNotificationTests(StandInServerFixture server) : IClassFixture<StandInServerFixture>
{
    /// <summary>
    /// Limits each wait for a notification or event, so a missing one fails the test instead of
    /// hanging.
    /// </summary>
    private static readonly TimeSpan _timeout = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task SubscribeAsync_ToAnAgentRequestsCreation_GetsItsNotificationOnly()
    {
        using var subscriber = await server.CreateClientAsync();
        using var creator = await server.CreateClientAsync();
        var agentRequest = new AgentRequest();
        // Unbounded, so the callback's write never waits, and the test reads the notifications in
        // arrival order.
        var received = Channel.CreateUnbounded<SignalRNotification>();
        // The subscription is keyed by subject, type and subject id, so only this request's
        // creation should arrive.
        await subscriber.SubscribeAsync(notification => received.Writer.WriteAsync(notification).AsTask(),
            NotificationSubject.AgentRequest, NotificationType.Create, agentRequest.Id.ToString());

        // A request with another id is created first. If the filter let it through, it would be
        // the first item read.
        await creator.CreateAgentRequestAsync(new AgentRequest(), CancellationToken.None);
        await creator.CreateAgentRequestAsync(agentRequest, CancellationToken.None);
        var notification = await received.Reader.ReadAsync().AsTask().WaitAsync(_timeout);

        Assert.Equal((NotificationSubject.AgentRequest, NotificationType.Create, agentRequest.Id.ToString()),
            (notification.Subject, notification.Type, notification.SubjectId));
        // After the single read, nothing else may be buffered.
        Assert.False(received.Reader.TryRead(out _));
    }

    [Fact]
    public async Task Unsubscribe_StopsTheNotificationsOfTheAction()
    {
        using var subscriber = await server.CreateClientAsync();
        using var creator = await server.CreateClientAsync();
        var agentRequest = new AgentRequest();
        var laterAgentRequest = new AgentRequest();
        var unsubscribedActionCalls = 0;
        // Kept in a variable so the same delegate instance can be passed to Unsubscribe.
        NotificationActionAsync unsubscribedAction = _ =>
        {
            // Interlocked because the callback may run on a thread other than the test's.
            Interlocked.Increment(ref unsubscribedActionCalls);
            return Task.CompletedTask;
        };
        var received = Channel.CreateUnbounded<SignalRNotification>();
        await subscriber.SubscribeAsync(unsubscribedAction, NotificationSubject.AgentRequest, NotificationType.Create, agentRequest.Id.ToString());
        await subscriber.SubscribeAsync(notification => received.Writer.WriteAsync(notification).AsTask(),
            NotificationSubject.AgentRequest, NotificationType.Create, laterAgentRequest.Id.ToString());

        // Only this action's subscription is removed. The channel's subscription for the later
        // request stays.
        subscriber.Unsubscribe(unsubscribedAction, NotificationSubject.AgentRequest, NotificationType.Create, agentRequest.Id.ToString());
        await creator.CreateAgentRequestAsync(agentRequest, CancellationToken.None);
        await creator.CreateAgentRequestAsync(laterAgentRequest, CancellationToken.None);
        var notification = await received.Reader.ReadAsync().AsTask().WaitAsync(_timeout);

        Assert.Equal(laterAgentRequest.Id.ToString(), notification.SubjectId);
        // The count is checked only after the later request's notification has arrived.
        Assert.Equal(0, unsubscribedActionCalls);
    }

    [Fact]
    public async Task SessionRevokedAsync_FromTheHub_RaisesSessionRevoked()
    {
        using var client = await server.CreateClientAsync();
        // RunContinuationsAsynchronously keeps the test's continuation off the thread that raises
        // the event.
        var revoked = new TaskCompletionSource<(object? Sender, SessionRevokedEventArgs EventArgs)>(TaskCreationOptions.RunContinuationsAsynchronously);
        client.SessionRevoked += (sender, eventArgs) => revoked.TrySetResult((sender, eventArgs));
        // Subscribing connects the client to the hub, and the revocation reaches the client
        // through the hub.
        await client.SubscribeAsync(_ => Task.CompletedTask, NotificationSubject.AgentRequest);
        // Revocation is triggered by a plain HTTP POST carrying a fresh bearer token, separate
        // from the client under test.
        var authenticationResponse = await DrameVoClient.GetJwtFromTokenAsync(server.Url, StandInServerFixture.TokenName, StandInServerFixture.TokenKey, CancellationToken.None);
        using var httpClient = new HttpClient { BaseAddress = new(server.Url) };
        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authenticationResponse.AccessToken);

        (await httpClient.PostAsync("/sessions/revoke", null)).EnsureSuccessStatusCode();
        var (sender, eventArgs) = await revoked.Task.WaitAsync(_timeout);

        // The event is raised with the client itself as sender and with the reason set by the
        // server.
        Assert.Same(client, sender);
        Assert.Equal("revoked", eventArgs.Reason);
    }
}
