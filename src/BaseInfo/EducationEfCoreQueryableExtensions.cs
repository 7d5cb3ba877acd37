/*
 * Passes an Education query through unchanged and adds no Include calls, so the repository's
 * WithDetailsAsync gives the same query as a plain read.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetBrains.Annotations;
using Zalvotia.Ics.StaffManagement.BaseInfo;

namespace Zalvotia.Ics.StaffManagement.BaseInfo
{
    public static class EducationEfCoreQueryableExtensions
    {
        public static IQueryable<Education> IncludeDetails(
        [NotNull] this IQueryable<Education> queryable,
        bool include = true)
        {
            return queryable;
        }
    }
}
