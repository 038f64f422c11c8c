/*
 * Provides an IncludeDetails extension for record queries that returns the query it is given
 * unchanged, whether include is true or false.
 */
using System.Linq;

namespace Zalvotia.Ics.Rebound.Records
{
    public static class ReboundRecordEfCoreQueryableExtensions
    {
        public static IQueryable<ReboundRecord> IncludeDetails(this IQueryable<ReboundRecord> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
