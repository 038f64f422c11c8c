/*
 * Client repository with a lookup by device number that returns null when nothing matches.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Clients;

public interface IReboundClientRepository : IRepository<ReboundClient, Guid>
{
    Task<ReboundClient> GetAsync(string deviceNo);
}
