/*
 * Provides an IncludeDetails extension for record image queries that returns the query unchanged
 * for both values of include.
 */
using System.Linq;

namespace Zalvotia.Ics.Rebound.Records;

public static class ReboundRecordImageEfCoreQueryableExtensions
{
    public static IQueryable<ReboundRecordImage> IncludeDetails(this IQueryable<ReboundRecordImage> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
