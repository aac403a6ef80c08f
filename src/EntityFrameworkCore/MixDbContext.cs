using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

/// <summary>
/// Each table takes the name of its DbSet.
/// </summary>
public class MixDbContext : DbContext
{
    public DbSet<MixClient> MixClients { get; set; }
    public DbSet<MixConcreteStrength> MixConcreteStrengths { get; set; }

    /// <summary>
    /// Records, trays and tray lines are written by the plant's source system; the module only reads them.
    /// </summary>
    public DbSet<MixRecord> MixRecords { get; set; }
    public DbSet<MixTray> MixTrays { get; set; }
    public DbSet<MixTrayDetail> MixTrayDetails { get; set; }

    public MixDbContext(DbContextOptions<MixDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MixClient>().HasQueryFilter(client => !client.IsDeleted);
    }
}
