/*
 * Supplies the IncludeDetails hook that PostInfoRepository.WithDetailsAsync calls; it adds no
 * related data to the query.
 */
using System.Linq;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public static class PostInfoEfCoreQueryableExtensions
{
    public static IQueryable<PostInfo> IncludeDetails(this IQueryable<PostInfo> queryable, bool include = true)
    {
        // The include flag is not read, so either value returns the same queryable.
        return queryable;
    }
}
