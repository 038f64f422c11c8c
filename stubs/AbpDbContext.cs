// Stand-in for Volo.Abp.EntityFrameworkCore's AbpDbContext: a DbContext that stamps CreationTime on
// added entities that have none when it saves (asynchronously, as repositories do).
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Auditing;

namespace Volo.Abp.EntityFrameworkCore;

public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
    where TDbContext : DbContext
{
    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }

    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
    {
        foreach (var entry in ChangeTracker.Entries<IHasCreationTime>())
        {
            if (entry.State == EntityState.Added && entry.Entity.CreationTime == default)
            {
                entry.Entity.CreationTime = DateTime.Now;
            }
        }

        return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
    }
}
