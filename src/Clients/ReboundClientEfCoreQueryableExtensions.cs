/*
 * Provides an IncludeDetails extension for client queries that returns the query it is given
 * unchanged, whether include is true or false.
 */
using System.Linq;

namespace Zalvotia.Ics.Rebound.Clients;

public static class ReboundClientEfCoreQueryableExtensions
{
    public static IQueryable<ReboundClient> IncludeDetails(this IQueryable<ReboundClient> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
