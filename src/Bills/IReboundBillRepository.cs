/*
 * Adds bill lookups to the generic repository. The tests check that GetByBillNoAsync matches
 * exactly and GetListAsync returns only bills not yet uploaded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Bills;

public interface IReboundBillRepository : IRepository<ReboundBill, Guid>
{
    Task<ReboundBill> GetByBillNoAsync(string billNo);

    Task<List<ReboundBill>> GetListAsync(string billNo, string projectName);

    Task SetIdUploadedAsync(string billNo, bool isUploaded);
}
