/*
 * Declares the EF Core context contract shared by every repository here, with one DbSet per
 * base-info and staff-management entity. Repositories are typed against this interface, not a
 * concrete context.
 */
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Volo.Abp.Data;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

/// <summary>
/// ABP resolves the connection for contexts implementing this interface from the connection string
/// named StaffManagement.
/// </summary>
[ConnectionStringName("StaffManagement")]
public interface IStaffManagementDbContext : IEfCoreDbContext
{
    DbSet<DepartmentCategory> DepartmentCategories { get; set; }
    DbSet<Education> Educations { get; set; }
    DbSet<DepartmentInfo> DepartmentInfos { get; set; }
    DbSet<StaffCategory> StaffCategories { get; set; }
    DbSet<PostInfo> PostInfos { get; set; }
    DbSet<WorkArea> WorkAreas { get; set; }
    /// <summary>
    /// TeamInfoEfCoreQueryableExtensions eager-loads the StaffInfos navigation of these entities.
    /// </summary>
    DbSet<TeamInfo> TeamInfos { get; set; }
    DbSet<StaffInfo> StaffInfos { get; set; }
    DbSet<StaffInOutRecord> StaffInOutRecords { get; set; }
    DbSet<CompanyInfo> CompanyInfos { get; set; }
    DbSet<HasCardCategory> HasCardCategories { get; set; }
}
