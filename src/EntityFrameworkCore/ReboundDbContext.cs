/*
 * Implements the Rebound DbContext on ABP's AbpDbContext. It holds the five DbSets the interface
 * requires and builds the model by running ABP's base setup and then the Rebound table mappings.
 */
using Zalvotia.Ics.Rebound.Bills;
using Zalvotia.Ics.Rebound.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.Clients;

namespace Zalvotia.Ics.Rebound.EntityFrameworkCore;

/// <summary>
/// Uses the same connection string name as the interface.
/// </summary>
[ConnectionStringName(ReboundDbProperties.ConnectionStringName)]
public class ReboundDbContext : AbpDbContext<ReboundDbContext>, IReboundDbContext
{
    public DbSet<ReboundBill> ReboundBills { get; set; }
    public DbSet<ReboundRecord> ReboundRecords { get; set; }
    public DbSet<ReboundRecordDetail> ReboundRecordDetails { get; set; }
    public DbSet<ReboundRecordImage> ReboundRecordImages { get; set; }
    public DbSet<ReboundClient> ReboundClients { get; set; }

    public ReboundDbContext(DbContextOptions<ReboundDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Base configuration runs first, so the Rebound mappings are applied after ABP's own model
        // setup.
        base.OnModelCreating(builder);

        // No options action is passed, so tables get the default prefix and schema from
        // ReboundDbProperties.
        builder.ConfigureRebound();
    }
}
