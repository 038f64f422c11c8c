using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.Rebound.Bills;
using Zalvotia.Ics.Rebound.Clients;
using Zalvotia.Ics.Rebound.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.Example;
using Zalvotia.Ics.Rebound.Records;

namespace Zalvotia.Ics.Rebound.Tests;

/// <summary>
/// Each test starts the module as the example does: an ABP application on a new in-memory SQLite database.
/// </summary>
public class ReboundRepositoryTests
{
    private static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(params ReboundBill[] bills)
    {
        var application = await AbpApplicationFactory.CreateAsync<ReboundExampleModule>();
        await application.InitializeAsync();
        using var scope = application.ServiceProvider.CreateScope();
        foreach (var bill in bills)
        {
            await Get<IReboundBillRepository>(scope).InsertAsync(bill);
        }

        return application;
    }

    private static T Get<T>(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<T>();

    private static string[] BillNos(List<ReboundBill> bills) => bills.Select(b => b.BillNo).ToArray();

    [Fact]
    public async Task Module_injects_its_own_repositories_over_the_context_database()
    {
        using var application = await StartAsync(new ReboundBill { BillNo = "A1" });
        using var scope = application.ServiceProvider.CreateScope();
        Assert.IsType<ReboundBillRepository>(Get<IReboundBillRepository>(scope));
        Assert.IsType<ReboundRecordRepository>(Get<IReboundRecordRepository>(scope));
        Assert.IsType<ReboundRecordDetailRepository>(Get<IReboundRecordDetailRepository>(scope));
        Assert.IsType<ReboundRecordImageRepository>(Get<IReboundRecordImageRepository>(scope));
        Assert.IsType<ReboundClientRepository>(Get<IReboundClientRepository>(scope));
        Assert.Equal("A1", Get<ReboundDbContext>(scope).ReboundBills.Single().BillNo);
    }

    [Fact]
    public async Task Client_GetAsync_finds_the_client_by_its_device_number()
    {
        using var application = await StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var clients = Get<IReboundClientRepository>(scope);
        var first = await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-01" });
        var second = await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-02" });
        Assert.Same(first, await clients.GetAsync("DEV-01"));
        Assert.Same(second, await clients.GetAsync("DEV-02"));
        Assert.Null(await clients.GetAsync("DEV-99"));
    }
}
