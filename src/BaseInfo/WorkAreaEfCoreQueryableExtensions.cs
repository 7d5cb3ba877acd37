using System.Linq;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public static class WorkAreaEfCoreQueryableExtensions
{
    /// <summary>
    /// The include flag is ignored; the query is returned as is for either value.
    /// </summary>
    public static IQueryable<WorkArea> IncludeDetails(this IQueryable<WorkArea> queryable, bool include = true)
    {
        return queryable;
    }
}
