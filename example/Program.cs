/*
 * Runs the module as a console example: it starts an ABP application on the in-memory SQLite
 * database, seeds three bills and two clients through their repositories, and prints what each
 * repository query returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Rebound.Bills;
using Zalvotia.Ics.Rebound.Clients;
using Zalvotia.Ics.Rebound.Example;

using var application = await AbpApplicationFactory.CreateAsync<ReboundExampleModule>();
// InitializeAsync has to run before any repository call, because the example module creates the
// tables during initialization.
await application.InitializeAsync();
// A single scope serves the whole run, so both repositories share that scope's one DbContext.
using var scope = application.ServiceProvider.CreateScope();
var bills = scope.ServiceProvider.GetRequiredService<IReboundBillRepository>();
var clients = scope.ServiceProvider.GetRequiredService<IReboundClientRepository>();

await bills.InsertAsync(new ReboundBill { BillNo = "A1234", ProjectName = "North Depot" });
await bills.InsertAsync(new ReboundBill { BillNo = "A1290", ProjectName = "South Yard" });
await bills.InsertAsync(new ReboundBill { BillNo = "B7700", ProjectName = "North Depot" });
await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-01" });
await clients.InsertAsync(new ReboundClient { DeviceNo = "DEV-02" });

string Names(List<ReboundBill> list) => string.Join(", ", list.Select(b => b.BillNo));

Console.WriteLine($"GetByBillNoAsync(\"A1290\"): {(await bills.GetByBillNoAsync("A1290"))?.ProjectName}");
Console.WriteLine($"GetListAsync(null, null): {Names(await bills.GetListAsync(null, null))}");
// "12" is contained in A1234 and A1290 but not in B7700, so only those two are printed.
Console.WriteLine($"GetListAsync(\"12\", null): {Names(await bills.GetListAsync("12", null))}");
await bills.SetIdUploadedAsync("A1234", true);
Console.WriteLine($"after SetIdUploadedAsync(\"A1234\", true), GetListAsync(null, null): {Names(await bills.GetListAsync(null, null))}");
Console.WriteLine($"GetAsync(\"DEV-02\"): {(await clients.GetAsync("DEV-02"))?.DeviceNo}");
// No client has DEV-99, so GetAsync returns null and the ?? prints the word null.
Console.WriteLine($"GetAsync(\"DEV-99\"): {(await clients.GetAsync("DEV-99"))?.DeviceNo ?? "null"}");
