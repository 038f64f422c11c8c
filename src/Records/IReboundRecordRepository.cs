/*
 * Repository contract for records that adds no members to IRepository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Records;

public interface IReboundRecordRepository : IRepository<ReboundRecord, Guid>
{
}
