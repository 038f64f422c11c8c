/*
 * Declares the DbContext contract that the Rebound repositories depend on, with one DbSet for each
 * of the five entity types: bills, records, record details, record images and clients.
 */
using Zalvotia.Ics.Rebound.Bills;
using Zalvotia.Ics.Rebound.Records;
using Zalvotia.Ics.Rebound.Clients;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Rebound.EntityFrameworkCore;

/// <summary>
/// The attribute names the connection string this context uses, taken from ReboundDbProperties.
/// </summary>
[ConnectionStringName(ReboundDbProperties.ConnectionStringName)]
public interface IReboundDbContext : IEfCoreDbContext
{
    DbSet<ReboundBill> ReboundBills { get; set; }
    DbSet<ReboundRecord> ReboundRecords { get; set; }
    DbSet<ReboundRecordDetail> ReboundRecordDetails { get; set; }
    DbSet<ReboundRecordImage> ReboundRecordImages { get; set; }
    DbSet<ReboundClient> ReboundClients { get; set; }
}
