/*
 * Pairs the TeamInfo repository with the IncludeDetails extension it uses, so detail queries also
 * load each team's StaffInfos collection. The repository gets the base queryable from the injected
 * context provider, and the extension adds the eager load.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public class TeamInfoRepository : EfCoreRepository<IStaffManagementDbContext, TeamInfo, Guid>, ITeamInfoRepository
{

    public TeamInfoRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<TeamInfo>> WithDetailsAsync()
    {
        // Calls IncludeDetails with the default include argument of true, so StaffInfos is always
        // loaded here.
        return (await GetQueryableAsync()).IncludeDetails();
    }

}

public static class TeamInfoEfCoreQueryableExtensions
{
    public static IQueryable<TeamInfo> IncludeDetails(this IQueryable<TeamInfo> queryable, bool include = true)
    {
        // Passing false skips the eager load; StaffInfos is then not filled by this query.
        if (!include)
        {
            return queryable;
        }
        // Adds a single Include of the StaffInfos navigation, so one query loads each team
        // together with its staff.
        return queryable
            .Include(x => x.StaffInfos);
    }
}
