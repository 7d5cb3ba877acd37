/*
 * Passes a HasCardCategory query through unchanged and adds no Include calls, so any caller asking
 * for its details gets the same query as a plain read.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetBrains.Annotations;
using Zalvotia.Ics.StaffManagement.BaseInfo;

namespace Zalvotia.Ics.StaffManagement.BaseInfo
{
    public static class HasCardCategoryEfCoreQueryableExtensions
    {
        public static IQueryable<HasCardCategory> IncludeDetails(
        [NotNull] this IQueryable<HasCardCategory> queryable,
        bool include = true)
        {
            return queryable;
        }
    }
}
