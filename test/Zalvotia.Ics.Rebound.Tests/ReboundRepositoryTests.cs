/*
 * xUnit tests that boot the example module once per test and check three things through the DI
 * container: which repositories the module injects, which table names its model maps, and the
 * query contract of the bill and client repositories. StartAsync builds and initializes an
 * application, seeds bills in a throwaway scope, and returns the application, which each test
 * disposes with using. Tests then resolve repositories from fresh scopes. Where a test needs saved
 * rows rather than objects already tracked by a DbContext, it reads them from a second scope.
 */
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
    /// <summary>
    /// With no arguments, no bills are seeded. Each insert saves at once, so the seeded rows
    /// outlive the seeding scope.
    /// </summary>
    private static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(params ReboundBill[] bills)
    {
        var application = await AbpApplicationFactory.CreateAsync<ReboundExampleModule>();
        await application.InitializeAsync();
        // Disposing this scope disposes its DbContext, but the data survives because the opened
        // SQLite connection lives in the singleton options.
        using var scope = application.ServiceProvider.CreateScope();
        foreach (var bill in bills)
        {
            await Get<IReboundBillRepository>(scope).InsertAsync(bill);
        }

        return application;
    }

    /// <summary>
    /// GetRequiredService throws if the type is not registered, so a missing registration fails the
    /// test here.
    /// </summary>
    private static T Get<T>(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<T>();

    private static string[] BillNos(List<ReboundBill> bills) => bills.Select(b => b.BillNo).ToArray();

    [Fact]
    public async Task Module_injects_its_own_repositories_over_the_context_database()
    {
        using var application = await StartAsync(new ReboundBill { BillNo = "A1" });
        using var scope = application.ServiceProvider.CreateScope();
        // IsType requires the exact class, not a subclass, so each interface must resolve to the
        // module's own repository.
        Assert.IsType<ReboundBillRepository>(Get<IReboundBillRepository>(scope));
        Assert.IsType<ReboundRecordRepository>(Get<IReboundRecordRepository>(scope));
        Assert.IsType<ReboundRecordDetailRepository>(Get<IReboundRecordDetailRepository>(scope));
        Assert.IsType<ReboundRecordImageRepository>(Get<IReboundRecordImageRepository>(scope));
        Assert.IsType<ReboundClientRepository>(Get<IReboundClientRepository>(scope));
        // Reading through the context's DbSet shows that the repository and the context use the
        // same database. Single throws unless exactly one bill exists.
        Assert.Equal("A1", Get<ReboundDbContext>(scope).ReboundBills.Single().BillNo);
    }

    [Fact]
    public async Task ConfigureRebound_maps_the_tables_after_the_options_callback()
    {
        using var application = await StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var model = Get<ReboundDbContext>(scope).Model;
        // The entity types are listed in the same order as the expected names. With the default
        // empty prefix, the names carry no prefix.
        Assert.Equal(
            new[] { "ReboundBills", "ReboundRecords", "ReboundRecordDetails", "ReboundRecordImages", "ReboundClients" },
            new[] { typeof(ReboundBill), typeof(ReboundRecord), typeof(ReboundRecordDetail), typeof(ReboundRecordImage), typeof(ReboundClient) }
                .Select(type => model.FindEntityType(type).GetTableName()));

        // A bare ModelBuilder whose callback sets the prefix to "Ret" gives "RetReboundBills", so
        // the prefix set in the callback is applied to the mapped names.
        var builder = new ModelBuilder();
        builder.ConfigureRebound(options => options.TablePrefix = "Ret");
        Assert.Equal("RetReboundBills", builder.Model.FindEntityType(typeof(ReboundBill)).GetTableName());
    }

    [Fact]
    public async Task GetByBillNoAsync_matches_the_number_exactly()
    {
        using var application = await StartAsync(
            new ReboundBill { BillNo = "A1234", ProjectName = "North" },
            new ReboundBill { BillNo = "A12", ProjectName = "South" });
        using var scope = application.ServiceProvider.CreateScope();
        var bills = Get<IReboundBillRepository>(scope);
        // "A12" is a prefix of "A1234", yet only the South bill matches, and "A1" matches neither
        // bill, so the lookup is equality rather than prefix or substring.
        Assert.Equal("South", (await bills.GetByBillNoAsync("A12")).ProjectName);
        Assert.Null(await bills.GetByBillNoAsync("A1"));
    }

    [Fact]
    public async Task GetListAsync_filters_bills_not_uploaded_oldest_first()
    {
        // C5600 is given a 2020 creation time. The context stamps only default times, so C5600
        // keeps 2020 and sorts ahead of A1234, whose time is stamped at insert.
        using var application = await StartAsync(
            new ReboundBill { BillNo = "A1234", ProjectName = "North" },
            new ReboundBill { BillNo = "B1299", ProjectName = "North", IsUploaded = true },
            new ReboundBill { BillNo = "C5600", ProjectName = "North Yard", CreationTime = new DateTime(2020, 1, 1) });
        using var scope = application.ServiceProvider.CreateScope();
        var bills = Get<IReboundBillRepository>(scope);
        // With null filters, every bill not yet uploaded is returned. B1299 is uploaded, so it
        // never appears in any result.
        Assert.Equal(new[] { "C5600", "A1234" }, BillNos(await bills.GetListAsync(null, null)));
        // Empty strings behave like null and filter nothing.
        Assert.Equal(new[] { "C5600", "A1234" }, BillNos(await bills.GetListAsync("", "")));
        // "12" occurs in A1234 and B1299, but B1299 is uploaded, and C5600 does not contain "12".
        Assert.Equal(new[] { "A1234" }, BillNos(await bills.GetListAsync("12", null)));
        Assert.Equal(new[] { "C5600" }, BillNos(await bills.GetListAsync(null, "Yard")));
        // Both filters must hold at once, and no bill contains "12" with a project containing
        // "Yard".
        Assert.Empty(await bills.GetListAsync("12", "Yard"));
    }

    [Fact]
    public async Task SetIdUploadedAsync_saves_the_flag()
    {
        using var application = await StartAsync(new ReboundBill { BillNo = "A1234" }, new ReboundBill { BillNo = "B5678" });

        // The write and the read use separate scopes, so the read loads the saved row instead of
        // the instance tracked by the writing scope's DbContext.
        async Task<string[]> SetAndListAsync(bool isUploaded)
        {
            using (var scope = application.ServiceProvider.CreateScope())
            {
                await Get<IReboundBillRepository>(scope).SetIdUploadedAsync("A1234", isUploaded);
            }

            using (var scope = application.ServiceProvider.CreateScope())
            {
                Assert.Equal(isUploaded, (await Get<IReboundBillRepository>(scope).GetByBillNoAsync("A1234")).IsUploaded);
                return BillNos(await Get<IReboundBillRepository>(scope).GetListAsync(null, null));
            }
        }

        // After the flag is set to true, A1234 drops out of the not-uploaded list.
        Assert.Equal(new[] { "B5678" }, await SetAndListAsync(true));
        // After the flag is set back to false, A1234 returns ahead of B5678 because it was created
        // first.
        Assert.Equal(new[] { "A1234", "B5678" }, await SetAndListAsync(false));
    }

    [Fact]
    public async Task Client_GetAsync_finds_the_client_by_its_device_number()
    {
        using var application = await StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var clients = Get<IReboundClientRepository>(scope);
        var first = await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-01" });
        var second = await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-02" });
        // Same, rather than Equal, holds because the insert and the lookup share one scope and
        // therefore one DbContext, which gives back the tracked instance.
        Assert.Same(first, await clients.GetAsync("DEV-01"));
        Assert.Same(second, await clients.GetAsync("DEV-02"));
        // An unmatched device number returns null instead of throwing.
        Assert.Null(await clients.GetAsync("DEV-99"));
    }

    [Fact]
    public async Task Records_details_and_images_are_stored_and_read_back()
    {
        using var application = await StartAsync();
        var record = new ReboundRecord();
        var detail = new ReboundRecordDetail();
        var image = new ReboundRecordImage();
        using (var scope = application.ServiceProvider.CreateScope())
        {
            await Get<IReboundRecordRepository>(scope).InsertAsync(record);
            await Get<IReboundRecordDetailRepository>(scope).InsertAsync(detail);
            await Get<IReboundRecordImageRepository>(scope).InsertAsync(image);
        }

        // The inserting scope is closed by this point, so these queries read the rows back from
        // the database.
        using var readScope = application.ServiceProvider.CreateScope();
        var records = await Get<IReboundRecordRepository>(readScope).GetQueryableAsync();
        var details = await Get<IReboundRecordDetailRepository>(readScope).GetQueryableAsync();
        var images = await Get<IReboundRecordImageRepository>(readScope).GetQueryableAsync();
        // IncludeDetails with its default argument still yields the single stored row, whose Id
        // matches the one the inserted object holds.
        Assert.Equal(record.Id, records.IncludeDetails().Single().Id);
        Assert.Equal(detail.Id, details.IncludeDetails().Single().Id);
        Assert.Equal(image.Id, images.IncludeDetails().Single().Id);
        // IncludeDetails(false) returns the very same queryable instance, not a wrapped one.
        Assert.Same(records, records.IncludeDetails(false));
        Assert.Same(details, details.IncludeDetails(false));
        Assert.Same(images, images.IncludeDetails(false));
    }
}
