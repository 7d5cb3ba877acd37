/*
 * Gives StaffInfo entities an EF Core repository over the staff-management context, which ABP's
 * context provider resolves for the current unit of work.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.StaffManagement.StaffManage
{
    public class StaffInfoRepository : EfCoreRepository<IStaffManagementDbContext, StaffInfo, Guid>, IStaffInfoRepository
    {
        public StaffInfoRepository(IDbContextProvider<IStaffManagementDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Replaces the base detail query: it awaits the StaffInfo DbSet queryable and routes it
        /// through IncludeDetails, which returns it unchanged, so no related rows are loaded.
        /// </summary>
        public override async Task<IQueryable<StaffInfo>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
