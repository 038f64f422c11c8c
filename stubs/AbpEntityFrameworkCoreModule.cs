// Stand-in for Volo.Abp.EntityFrameworkCore's module: registers the DbContext provider.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Scoped provider with no unit of work, unlike ABP, which registers
        // UnitOfWorkDbContextProvider.
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(ScopedDbContextProvider<>));
    }
}
