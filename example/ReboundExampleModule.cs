using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Rebound.EntityFrameworkCore;

namespace Zalvotia.Ics.Rebound.Example;

/// <summary>
/// The host's part: SQLite as the provider, one in-memory database for the application's life, and
/// its tables created at start.
/// </summary>
[DependsOn(typeof(ReboundEntityFrameworkCoreModule))]
public class ReboundExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        context.Services.AddSingleton(new DbContextOptionsBuilder<ReboundDbContext>().UseSqlite(connection).Options);
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<ReboundDbContext>().Database.EnsureCreated();
    }
}
