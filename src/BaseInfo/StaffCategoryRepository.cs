/*
 * Serves as the EF Core repository for StaffCategory entities keyed by Guid, querying through the
 * IStaffManagementDbContext from the injected provider. Its detail loading comes from a separate
 * extension method.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public class StaffCategoryRepository : EfCoreRepository<IStaffManagementDbContext, StaffCategory, Guid>, IStaffCategoryRepository
{

    public StaffCategoryRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<StaffCategory>> WithDetailsAsync()
    {
        // The StaffCategory IncludeDetails extension returns the queryable as given, so detail
        // queries match plain ones.
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
