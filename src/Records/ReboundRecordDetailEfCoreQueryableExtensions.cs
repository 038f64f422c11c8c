/*
 * Provides an IncludeDetails extension for record detail queries that returns the query unchanged
 * for both values of include.
 */
using System.Linq;

namespace Zalvotia.Ics.Rebound.Records;

public static class ReboundRecordDetailEfCoreQueryableExtensions
{
    public static IQueryable<ReboundRecordDetail> IncludeDetails(this IQueryable<ReboundRecordDetail> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
