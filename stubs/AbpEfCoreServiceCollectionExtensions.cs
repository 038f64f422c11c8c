// Stand-in for Volo.Abp.EntityFrameworkCore's AddAbpDbContext: the DbContext, one instance a scope
// under its own type and its DbContext interfaces, and the repositories of the options.
using System;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpEfCoreServiceCollectionExtensions
{
    public static IServiceCollection AddAbpDbContext<TDbContext>(
        this IServiceCollection services,
        Action<AbpDbContextRegistrationOptions> optionsBuilder = null)
        where TDbContext : AbpDbContext<TDbContext>
    {
        services.AddScoped<TDbContext>();
        foreach (var contextInterface in typeof(TDbContext).GetInterfaces().Where(typeof(IEfCoreDbContext).IsAssignableFrom))
        {
            services.AddScoped(contextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
        }

        optionsBuilder?.Invoke(new AbpDbContextRegistrationOptions(services));
        return services;
    }
}
