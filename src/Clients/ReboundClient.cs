/*
 * Client entity with a Guid key, found by its DeviceNo through GetAsync.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.Rebound.Clients;

public class ReboundClient : CreationAuditedAggregateRoot<Guid>
{
    public string DeviceNo { get; set; }
}
