/*
 * Reads ReboundClient rows through the Rebound DbContext and adds a lookup by device number to
 * ABP's standard repository operations.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Clients;

public class ReboundClientRepository : EfCoreRepository<IReboundDbContext, ReboundClient, Guid>, IReboundClientRepository
{
    public ReboundClientRepository(IDbContextProvider<IReboundDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

	/// <summary>
	/// Returns the first client whose DeviceNo equals deviceNo exactly, or null when none matches.
	/// Its string parameter keeps it distinct from the base lookup by Guid id.
	/// </summary>
	public async Task<ReboundClient> GetAsync(string deviceNo)
	{
        return (await GetQueryableAsync())
            .FirstOrDefault(x => x.DeviceNo == deviceNo);
	}
}
