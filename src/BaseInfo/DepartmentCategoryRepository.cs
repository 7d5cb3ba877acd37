/*
 * Gives DepartmentCategory entities an EF Core repository over the staff-management context, which
 * ABP's context provider resolves for the current unit of work.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.StaffManagement.BaseInfo
{
    public class DepartmentCategoryRepository : EfCoreRepository<IStaffManagementDbContext, DepartmentCategory, Guid>, IDepartmentCategoryRepository
    {
        public DepartmentCategoryRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Replaces the base detail query: it awaits the DepartmentCategory DbSet queryable and
        /// routes it through IncludeDetails, which returns it unchanged, so no related rows are
        /// loaded.
        /// </summary>
        public override async Task<IQueryable<DepartmentCategory>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
