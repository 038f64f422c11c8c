/*
 * Record image entity that declares no members beyond its audited base.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.Rebound.Records;

public class ReboundRecordImage : CreationAuditedAggregateRoot<Guid>
{
}
