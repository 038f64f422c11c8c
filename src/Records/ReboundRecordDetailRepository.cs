/*
 * Repository for ReboundRecordDetail over the Rebound DbContext. It adds no members, so every
 * operation comes from ABP's EfCoreRepository keyed by Guid.
 */
using System;
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Rebound.EntityFrameworkCore;

namespace Zalvotia.Ics.Rebound.Records;

public class ReboundRecordDetailRepository : EfCoreRepository<IReboundDbContext, ReboundRecordDetail, Guid>, IReboundRecordDetailRepository
{
    public ReboundRecordDetailRepository(IDbContextProvider<IReboundDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }
}
