/*
 * Supplies the IncludeDetails hook used by StaffCategoryRepository.WithDetailsAsync; it adds no
 * navigation includes to the query.
 */
using System.Linq;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public static class StaffCategoryEfCoreQueryableExtensions
{
    public static IQueryable<StaffCategory> IncludeDetails(this IQueryable<StaffCategory> queryable, bool include = true)
    {
        // Both include values fall through to this one return of the untouched queryable.
        return queryable;
    }
}
