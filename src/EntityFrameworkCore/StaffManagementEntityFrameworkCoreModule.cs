/*
 * Registers the staff-management DbContext with ABP and binds each of the eleven entities to its
 * own repository class. Resolving a repository for one of those entities then yields the custom
 * class, whose WithDetailsAsync override applies.
 */
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Zalvotia.Ics.StaffManagement.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore
{
    /// <summary>
    /// ABP configures the domain module and its EF Core module before this one, so their services
    /// already exist when ConfigureServices runs.
    /// </summary>
    [DependsOn(
        typeof(StaffManagementDomainModule),
        typeof(AbpEntityFrameworkCoreModule)
    )]
    public class StaffManagementEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Registers the context so that ABP's context provider can supply it to the
            // repositories listed below.
            context.Services.AddAbpDbContext<StaffManagementDbContext>(options =>
            {
                // Each pair ties an entity to a repository class deriving from EfCoreRepository
                // over IStaffManagementDbContext with a Guid key.
                options.AddRepository<DepartmentCategory, DepartmentCategoryRepository>();
                options.AddRepository<Education, EducationRepository>();
                options.AddRepository<DepartmentInfo, DepartmentInfoRepository>();
                options.AddRepository<StaffCategory, StaffCategoryRepository>();
                options.AddRepository<PostInfo, PostInfoRepository>();
                options.AddRepository<WorkArea, WorkAreaRepository>();
                options.AddRepository<TeamInfo, TeamInfoRepository>();
                options.AddRepository<StaffInfo, StaffInfoRepository>();
                options.AddRepository<StaffInOutRecord, StaffInOutRecordRepository>();
                options.AddRepository<CompanyInfo, CompanyInfoRepository>();
                options.AddRepository<HasCardCategory, HasCardCategoryRepository>();
            });
        }
    }
}
