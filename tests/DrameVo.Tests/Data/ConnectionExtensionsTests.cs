/*
 * Checks the Connection extensions that read per-type settings (default URL, statistics flag,
 * read-only ability) from the connection's Discriminator string.
 */
using DrameVo.Data;
using DrameVo.Data.Extensions;

namespace DrameVo.Tests.Data;

public class ConnectionExtensionsTests
{
    [Fact]
    public void ConnectionType_GivesItsDefaultUrlAndStatisticsFlag()
    {
        // Only the Discriminator is set; every result comes from the connection type that name
        // selects.
        var connection = new Connection { Discriminator = "LogicMonitorConnection" };

        Assert.Equal("https://XXXXXXXX.logicmonitor.com/", connection.GetDefaultUrl());
        Assert.True(connection.HasStatistics());
        Assert.True(connection.CanBeReadOnly());
    }

    [Fact]
    public void HasStatistics_FalseInTheAttribute_IsFalse()
    {
        var connection = new Connection { Discriminator = "ImapConnection" };

        // This type has a default URL, but its attribute turns statistics off.
        Assert.Equal("imaps://imap.example.com:993", connection.GetDefaultUrl());
        Assert.False(connection.HasStatistics());
    }

    [Fact]
    public void UnknownDiscriminator_HasNoDefaultUrlNorStatistics()
    {
        // A discriminator that matches no type gives a null URL and false flags, not an exception.
        var connection = new Connection { Discriminator = "NoSuchConnection" };

        Assert.Null(connection.GetDefaultUrl());
        Assert.False(connection.HasStatistics());
        Assert.False(connection.CanBeReadOnly());
    }
}
