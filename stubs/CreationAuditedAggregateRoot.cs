// Stand-in for Volo.Abp.Ddd.Domain's audited entity base: a key and the creation time.
using System;
using Volo.Abp.Auditing;

namespace Volo.Abp.Domain.Entities.Auditing;

public abstract class CreationAuditedAggregateRoot<TKey> : IHasCreationTime
{
    public virtual TKey Id { get; protected set; }

    public virtual DateTime CreationTime { get; set; }
}
