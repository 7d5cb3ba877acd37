using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public class WorkAreaRepository : EfCoreRepository<IStaffManagementDbContext, WorkArea, Guid>, IWorkAreaRepository
{

    public WorkAreaRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Detail queries go through IncludeDetails; for WorkArea that extension returns the query
    /// unchanged, so detail and plain queries load the same data.
    /// </summary>
    public override async Task<IQueryable<WorkArea>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
