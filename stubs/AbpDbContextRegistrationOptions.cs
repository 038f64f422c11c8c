// Stand-in for Volo.Abp.EntityFrameworkCore's DbContext registration options: AddRepository makes a
// repository the one injected for each of its interfaces.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpDbContextRegistrationOptions
{
    private readonly IServiceCollection _services;

    public AbpDbContextRegistrationOptions(IServiceCollection services)
    {
        _services = services;
    }

    public void AddRepository<TEntity, TRepository>()
        where TRepository : class
    {
        _services.AddTransient<TRepository>();
        foreach (var repositoryInterface in typeof(TRepository).GetInterfaces())
        {
            _services.AddTransient(repositoryInterface, serviceProvider => serviceProvider.GetRequiredService<TRepository>());
        }
    }
}
