// Stand-in for Volo.Abp.Auditing's IHasCreationTime: an entity whose creation time is stamped on insert.
using System;

namespace Volo.Abp.Auditing;

public interface IHasCreationTime
{
    DateTime CreationTime { get; set; }
}
