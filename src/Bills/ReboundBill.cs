/*
 * Bill entity. Per the tests, GetListAsync leaves out bills whose IsUploaded is true.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.Rebound.Bills;

public class ReboundBill : CreationAuditedAggregateRoot<Guid>
{
    public string BillNo { get; set; }

    public string ProjectName { get; set; }

    public bool IsUploaded { get; set; }
}
