/*
 * Passes a StaffInOutRecord query through unchanged and adds no Include calls, so the repository's
 * WithDetailsAsync gives the same query as a plain read.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetBrains.Annotations;
using Zalvotia.Ics.StaffManagement.StaffManage;

namespace Zalvotia.Ics.StaffManagement.StaffManage
{
    public static class StaffInOutRecordEfCoreQueryableExtensions
    {
        public static IQueryable<StaffInOutRecord> IncludeDetails(
        [NotNull] this IQueryable<StaffInOutRecord> queryable,
        bool include = true)
        {
            return queryable;
        }
    }
}
