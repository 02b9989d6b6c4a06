/*
 * Entity Framework context over a SQLite store of nodes, discoveries, properties and metrics.
 * EnsureCreatedAsync creates the Data folder and the schema, and it adds one root node when the
 * Nodes table is empty. SaveChangesAsync sets creation and modification times on
 * GuidIdentifiedItem entities before saving. EnsureMigratedAsync applies pending migrations one by
 * one and logs each step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Logging;
using DrameVo.Data;

namespace DrameVo.Agent.MonitorMagic.EF;

internal class NodeDbContext : DbContext
{
    public NodeDbContext(DbContextOptions<NodeDbContext> options)
        : base(options) { }

    public DbSet<NodeEntity> Nodes { get; set; }

    public DbSet<NodeDiscoveryEntity> NodeDiscoveries { get; set; }

    public DbSet<NodePropertyEntity> NodeProperties { get; set; }

    public DbSet<NodeMetricEntity> NodeMetrics { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // The fallback applies only when the injected options set no provider; Path.Join gives a
        // path relative to the working directory, such as Data/nodes.db.
        if (optionsBuilder.IsConfigured == false) optionsBuilder.UseSqlite($"Data Source={Path.Join("Data", "nodes.db")}");
    }

    public async Task EnsureCreatedAsync(Guid rootNodeId, CancellationToken cancellationToken)
    {
        // GetDirectoryName of Data/nodes.db yields Data, and this folder is created before the
        // database file is opened.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Join("Data", "nodes.db"))!);
        await this.Database.EnsureCreatedAsync(cancellationToken).ConfigureAwait(false);

        // Seeding happens only when the table has no rows at all, so repeated calls add no second
        // root.
        var found = await Nodes.AnyAsync(cancellationToken).ConfigureAwait(false);
        if (found == false)
        {
            // The root's ParentId is its own id, so it has a parent value without needing another
            // node to exist.
            var rootNode = new NodeEntity
            {
                Id = rootNodeId,
                Identifier = "Root",
                Name = "Root",
                Type = "NodeTypes.Agent",
                ParentId = rootNodeId,
            };
            Nodes.Add(rootNode);
            await SaveChangesAsync(cancellationToken)
                .ConfigureAwait(false);
        }
    }

    public Task EnsureDeletedAsync(CancellationToken cancellationToken)
    {
        return this.Database.EnsureDeletedAsync(cancellationToken);
    }

    public override async Task<Int32> SaveChangesAsync(
        CancellationToken cancellationToken = default)
    {
        // A single timestamp is used for the whole save, so all entities written together share
        // the same time. Only Added and Modified entries are stamped, and unchanged or deleted
        // ones are left as they are.
        var utcNow = DateTime.UtcNow;
        // Only tracked entities that derive from GuidIdentifiedItem are stamped; other entity
        // types pass through untouched.
        foreach (var entry in ChangeTracker.Entries<GuidIdentifiedItem>())
        {
            switch (entry.State)
            {
                case EntityState.Modified:
                    entry.Entity.LastModifiedDateTimeUtc = utcNow;
                    break;

                case EntityState.Added:
                    entry.Entity.CreatedDateTimeUtc = utcNow;
                    break;
            }
        }

        return await base.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Each pending migration is passed to the migrator by name, in the order returned, with a log
    /// line before each one. When no migrations are pending, only a single log line is written.
    /// </summary>
    internal async Task EnsureMigratedAsync(ILogger logger, CancellationToken cancellationToken)
    {
        var pendingMigrations = await Database.GetPendingMigrationsAsync(cancellationToken).ConfigureAwait(false);

        if (pendingMigrations.Any())
        {
            var migrator = this.GetService<Microsoft.EntityFrameworkCore.Migrations.IMigrator>();
            logger.LogInformation("Applying migrations...");
            foreach (var migration in pendingMigrations)
            {
                logger.LogInformation("Applying migration {Migration}...", migration);
                await migrator.MigrateAsync(migration, cancellationToken).ConfigureAwait(false);
            }
            logger.LogInformation("Migrations applied.");
        }
        else
        {
            logger.LogInformation("No migrations to apply.");
        }
    }
}
