/*
 * Registers the Rebound DbContext with ABP's dependency injection. It also binds each of the five
 * entities to its own repository class, after the domain module and ABP's EF Core module.
 */
using Zalvotia.Ics.Rebound.Bills;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.Records;
using Zalvotia.Ics.Rebound.Clients;

namespace Zalvotia.Ics.Rebound.EntityFrameworkCore;

/// <summary>
/// ABP configures the listed modules before this one.
/// </summary>
[DependsOn(
    typeof(ReboundDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
)]
public class ReboundEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<ReboundDbContext>(options =>
        {
            // Each AddRepository call makes the default repository for that entity resolve to the
            // given class, so its custom query methods are available.
            options.AddRepository<ReboundBill, ReboundBillRepository>();
            options.AddRepository<ReboundRecord, ReboundRecordRepository>();
            options.AddRepository<ReboundRecordDetail, ReboundRecordDetailRepository>();
            options.AddRepository<ReboundRecordImage, ReboundRecordImageRepository>();
            options.AddRepository<ReboundClient, ReboundClientRepository>();
        });
    }
}
