/*
 * Tests DrameVoClient against LoopbackApiServer. They check the URLs and Authorization headers the
 * client sends and how it reads replies, errors and counts. Each test gives the server a fixed
 * reply, makes one or more calls, and then reads the requests the server recorded.
 */
using DrameVo.Api;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Extensions;
using DrameVo.Api.Shared;
using DrameVo.Data;

namespace DrameVo.Tests.ApiClient;

public class DrameVoClientTests
{
    /// <summary>
    /// Every credential is filled in so that any auth mechanism the test picks has what it needs.
    /// RetryCount 0 means an error status surfaces at once and each call makes one request. Without
    /// a mechanism argument, the options keep their default.
    /// </summary>
    private static DrameVoClient NewClient(LoopbackApiServer server, AuthMechanism? authMechanism = null)
    {
        var options = new DrameVoClientOptions
        {
            Url = server.Url,
            AccessToken = "jwt-token",
            ApiTokenName = "name",
            ApiTokenKey = "key",
            Username = "user",
            Password = "pass",
            RetryCount = 0
        };
        if (authMechanism.HasValue)
        {
            options.AuthMechanism = authMechanism.Value;
        }

        return new DrameVoClient(options);
    }

    [Fact]
    public async Task GetAsync_AsksForTheEntitySetThePluralRulesName()
    {
        // The same reply serves every request; only the recorded URLs matter here.
        using var server = new LoopbackApiServer(_ => (200, """{"Id":3}"""));
        using var client = NewClient(server);

        // The four types cover the pluralising rules: a plain s for Tenant, ies for QuartzEntry,
        // no change for JiraProjectSyncStatus, and the irregular People for Person.
        await client.GetAsync<Tenant>(3, CancellationToken.None);
        await client.GetAsync<QuartzEntry>(3, CancellationToken.None);
        await client.GetAsync<JiraProjectSyncStatus>(3, CancellationToken.None);
        await client.GetAsync<Person>(3, CancellationToken.None);

        Assert.Equal(
            ["/odata/Tenants(3)", "/odata/QuartzEntries(3)", "/odata/JiraProjectSyncStatus(3)", "/odata/People(3)"],
            server.Requests.Select(request => request.Url));
    }

    [Theory]
    [InlineData(AuthMechanism.V1Token, "Bearer v1 name/key")]
    [InlineData(AuthMechanism.V2Token, "Bearer v2 token:name/key")]
    [InlineData(AuthMechanism.V2UserPass, "Bearer v2 userpass:dXNlcjpwYXNz")]
    [InlineData(AuthMechanism.Jwt, "Bearer jwt-token")]
    [InlineData(AuthMechanism.Anonymous, "Anonymous")]
    public async Task Requests_CarryTheAuthorizationOfTheAuthMechanism(AuthMechanism? authMechanism, string expected)
    {
        // The body "0" is a count reply.
        using var server = new LoopbackApiServer(_ => (200, "0"));
        using var client = NewClient(server, authMechanism);

        await client.CountAsync<Tenant>();

        // Single also proves that exactly one request was made.
        Assert.Equal(expected, Assert.Single(server.Requests).Authorization);
    }

    [Theory]
    [InlineData(404, typeof(DrameVoClientNotFoundException))]
    [InlineData(401, typeof(DrameVoClientUnauthorizedException))]
    [InlineData(403, typeof(DrameVoClientForbiddenException))]
    public async Task GetAsync_MapsTheReplyStatusToItsClientException(int statusCode, Type expected)
    {
        // Only the status varies between cases; the error body stays the same.
        using var server = new LoopbackApiServer(_ => (statusCode, """{"error":{"message":"refused"}}"""));
        using var client = NewClient(server);

        // ThrowsAnyAsync accepts any subclass of DrameVoClientException, and IsType then pins the
        // exact type for each status.
        var exception = await Assert.ThrowsAnyAsync<DrameVoClientException>(() => client.GetAsync<Tenant>(1, CancellationToken.None));

        Assert.IsType(expected, exception);
    }

    [Fact]
    public async Task GetAllAsync_FillsTheResultsWithThePageAndTheTotalCount()
    {
        using var server = new LoopbackApiServer(_ => (200, """{"@odata.count":7,"value":[{"Id":3,"Name":"Alpha"},{"Id":4,"Name":"Abacus"}]}"""));
        using var client = NewClient(server);

        // The filter becomes an OData query: StartsWith turns into startswith, && into and, and >
        // into gt. Skip and take become $skip and $top, and $count=true is appended. TotalCount is
        // read from @odata.count, so it is 7 even though only two items come back.
        var results = await client.GetAllAsync(new Filter<Tenant>(tenant => tenant.Name.StartsWith("A") && tenant.Id > 2),
            skip: 2, take: 2, orderBys: Ordering.OrderByDescending<Tenant>(tenant => tenant.Name));

        Assert.Equal([3, 4], results.Select(tenant => tenant.Id));
        Assert.Equal(7, results.TotalCount);
        Assert.Equal("/odata/Tenants?$filter=startswith(Name,'A') and Id gt 2&$orderby=Name desc&$skip=2&$top=2&$count=true",
            Assert.Single(server.Requests).Url);
    }

    [Fact]
    public async Task GetAccessibleCachedValuesAsync_AsksForAllKeysAtOnceAndLeavesAmbiguousKeysOut()
    {
        // The reply holds two rows named a (schedules 5 and 6), one named b, and two named c
        // (schedules 7 and 8).
        using var server = new LoopbackApiServer(_ => (200, """
            {"value":[
              {"Id":1,"Name":"a","ReportScheduleId":5},{"Id":2,"Name":"a","ReportScheduleId":6},
              {"Id":3,"Name":"b","ReportScheduleId":9},
              {"Id":4,"Name":"c","ReportScheduleId":7},{"Id":5,"Name":"c","ReportScheduleId":8}]}
            """));
        using var client = NewClient(server);

        // "a" is asked for twice but appears once in the filter. The test expects "a" to resolve
        // to Id 1, whose schedule is 5, and expects "c" to be left out, since neither of its two
        // rows has schedule 5.
        var accessible = await client.GetAccessibleCachedValuesAsync(["a", "b", "c", "a"], tenantId: 2, reportScheduleId: 5, CancellationToken.None);

        Assert.Equal(1, accessible["a"].Id);
        Assert.Equal(3, accessible["b"].Id);
        Assert.False(accessible.ContainsKey("c"));
        // Only the start of the URL is checked, because the expiry bound at the end depends on the
        // current time.
        Assert.StartsWith("/odata/CachedValues?$filter=TenantId eq 2 and (Name eq 'a' or Name eq 'b' or Name eq 'c') and ExpiryDateTimeUtc gt ",
            Assert.Single(server.Requests).Url);
    }
}
