/*
 * Passes a DepartmentInfo query through unchanged and adds no Include calls, so the repository's
 * WithDetailsAsync gives the same query as a plain read.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetBrains.Annotations;
using Zalvotia.Ics.StaffManagement.BaseInfo;

namespace Zalvotia.Ics.StaffManagement.BaseInfo
{
    public static class DepartmentInfoEfCoreQueryableExtensions
    {
        public static IQueryable<DepartmentInfo> IncludeDetails(
        [NotNull] this IQueryable<DepartmentInfo> queryable,
        bool include = true)
        {
            return queryable;
        }
    }
}
