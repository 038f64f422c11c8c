/*
 * Reads and updates ReboundBill rows through the Rebound DbContext, on top of the standard
 * operations of ABP's EfCoreRepository. It finds bills by exact number, lists bills not yet
 * uploaded with optional substring filters, and sets and saves the upload flag by number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Bills;

public class ReboundBillRepository : EfCoreRepository<IReboundDbContext, ReboundBill, Guid>, IReboundBillRepository
{
    public ReboundBillRepository(IDbContextProvider<IReboundDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

	/// <summary>
	/// Returns the first bill whose number equals billNo exactly, or null when none matches.
	/// </summary>
	public async Task<ReboundBill> GetByBillNoAsync(string billNo)
	{
        return (await GetQueryableAsync())
            .FirstOrDefault(x => x.BillNo == billNo);
	}

    public async Task<List<ReboundBill>> GetListAsync(string billNo, string projectName)
    {
        // Only bills with IsUploaded false are listed, oldest CreationTime first. Each filter
        // applies only when its text is non-empty, so with null or empty for both arguments every
        // such bill is returned. A billNo of "17" keeps bills whose number contains 17 anywhere.
        return (await GetQueryableAsync())
            .Where(x => x.IsUploaded==false)
            .WhereIf(!string.IsNullOrEmpty(billNo), x => x.BillNo.Contains(billNo))
            .WhereIf(!string.IsNullOrEmpty(projectName), x => x.ProjectName.Contains(projectName))
            .OrderBy(x => x.CreationTime)
            .ToList();
    }

    /// <summary>
    /// Sets the flag on the first bill whose number matches exactly and saves it through the
    /// repository's UpdateAsync; throws an AbpException when no bill has the number.
    /// </summary>
    public async Task SetIdUploadedAsync(string billNo, bool isUploaded)
	{
        var bill = (await GetQueryableAsync())
                    .FirstOrDefault(x => x.BillNo == billNo)
                ?? throw new AbpException($"No bill has the number {billNo}.");

        bill.IsUploaded = isUploaded;
	    await UpdateAsync(bill);
    }
}
