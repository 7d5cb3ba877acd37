/*
 * Passes a StaffInfo query through unchanged and adds no Include calls, so the repository's
 * WithDetailsAsync gives the same query as a plain read.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetBrains.Annotations;
using Zalvotia.Ics.StaffManagement.StaffManage;

namespace Zalvotia.Ics.StaffManagement.StaffManage
{
    public static class StaffInfoEfCoreQueryableExtensions
    {
        public static IQueryable<StaffInfo> IncludeDetails(
        [NotNull] this IQueryable<StaffInfo> queryable,
        bool include = true)
        {
            return queryable;
        }
    }
}
