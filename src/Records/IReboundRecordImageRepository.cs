/*
 * Repository contract for record images that adds no members to IRepository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Rebound.Records;

public interface IReboundRecordImageRepository : IRepository<ReboundRecordImage, Guid>
{
}
