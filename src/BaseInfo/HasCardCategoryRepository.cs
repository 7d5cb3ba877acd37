/*
 * Serves as the EF Core repository for HasCardCategory entities keyed by Guid. The injected
 * provider supplies the IStaffManagementDbContext instance it queries.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.BaseInfo;

public class HasCardCategoryRepository : EfCoreRepository<IStaffManagementDbContext, HasCardCategory, Guid>, IHasCardCategoryRepository
{

    public HasCardCategoryRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<HasCardCategory>> WithDetailsAsync()
    {
        // Detail queries take the base queryable and apply the HasCardCategory IncludeDetails
        // extension with its default include argument of true.
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
