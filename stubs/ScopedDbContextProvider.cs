// Stand-in for Volo.Abp.EntityFrameworkCore's DbContext provider, without a unit of work: the
// DbContext of the current service scope.
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

public class ScopedDbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
{
    private readonly IServiceProvider _serviceProvider;

    public ScopedDbContextProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
    }
}
