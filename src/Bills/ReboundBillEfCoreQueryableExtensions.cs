/*
 * Provides an IncludeDetails extension for bill queries that returns the query it is given
 * unchanged, whether include is true or false.
 */
using System.Linq;

namespace Zalvotia.Ics.Rebound.Bills;

public static class ReboundBillEfCoreQueryableExtensions
{
    public static IQueryable<ReboundBill> IncludeDetails(this IQueryable<ReboundBill> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
