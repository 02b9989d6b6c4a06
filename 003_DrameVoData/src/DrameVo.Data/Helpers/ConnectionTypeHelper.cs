namespace DrameVo.Data.Helpers;

public static class ConnectionTypeHelper
{
    /// <summary>
    /// This list and the discriminators in WhereIsFileSystemConnection must name the same four
    /// types. Discriminators are formed as "&lt;enum name&gt;Connection", for example
    /// "GitConnection", so renaming an enum member changes the string the query matches.
    /// </summary>
    private static readonly ConnectionType[] _fileSystemConnectionTypes =
    [
        ConnectionType.AzureBlobStorage,
        ConnectionType.Git,
        ConnectionType.Sftp,
        ConnectionType.SharePoint
    ];

    /// <summary>
    /// Wether the given <see cref="ConnectionType"/> is a file system connection, which includes all connection
    /// types that have documents, since documents are stored on file systems.
    /// </summary>
    public static bool IsFileSystemConnection(this ConnectionType connectionType)
    {
        return _fileSystemConnectionTypes.Contains(connectionType);
    }

    /// <summary>
    /// Wether the given <see cref="Connection"/> is a file system connection, which includes all connection groups
    /// that have documents, since documents are stored on file systems.
    /// </summary>
    public static IQueryable<Connection> WhereIsFileSystemConnection(this IQueryable<Connection> query)
    {
        //Ignore the Resharper warnings. This translates to valid SQL.
        return query.Where(connection => connection.Discriminator == $@"{ConnectionType.AzureBlobStorage}Connection" ||
                                          connection.Discriminator == $@"{ConnectionType.Git}Connection" ||
                                          connection.Discriminator == $@"{ConnectionType.SharePoint}Connection" ||
                                          connection.Discriminator == $@"{ConnectionType.Sftp}Connection");
    }
}
