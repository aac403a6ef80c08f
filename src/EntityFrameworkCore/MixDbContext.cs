using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Clients;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

/// <summary>
/// Each table takes the name of its DbSet.
/// </summary>
public class MixDbContext : DbContext
{
    public DbSet<MixClient> MixClients { get; set; }
    public DbSet<MixConcreteStrength> MixConcreteStrengths { get; set; }

    public MixDbContext(DbContextOptions<MixDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MixClient>().HasQueryFilter(client => !client.IsDeleted);
    }
}
