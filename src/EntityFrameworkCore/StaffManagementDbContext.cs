using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

/// <summary>
/// The context reads the connection string named StaffManagement, and the default connection string
/// where the host configuration does not define that name.
/// </summary>
[ConnectionStringName("StaffManagement")]
public class StaffManagementDbContext : AbpDbContext<StaffManagementDbContext>, IStaffManagementDbContext
{
    /* Add DbSet properties for your Aggregate Roots / Entities here. */
    public DbSet<DepartmentCategory> DepartmentCategories { get; set; }
    /// <summary>
    /// Every entity below also needs its table mapped in ConfigureStaffManagement and a repository
    /// registered in the module.
    /// </summary>
    public DbSet<Education> Educations { get; set; }
    public DbSet<DepartmentInfo> DepartmentInfos { get; set; }
    public DbSet<StaffCategory> StaffCategories { get; set; }
    public DbSet<PostInfo> PostInfos { get; set; }
    public DbSet<WorkArea> WorkAreas { get; set; }
    public DbSet<TeamInfo> TeamInfos { get; set; }
    public DbSet<StaffInfo> StaffInfos { get; set; }
    public DbSet<StaffInOutRecord> StaffInOutRecords { get; set; }
    public DbSet<CompanyInfo> CompanyInfos { get; set; }
    public DbSet<HasCardCategory> HasCardCategories { get; set; }

    /// <summary>
    /// The options come from AddAbpDbContext in the module, which registers this context for
    /// dependency injection.
    /// </summary>
    public StaffManagementDbContext(DbContextOptions<StaffManagementDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The base call has to run first so the framework's own conventions are in place before
        // this module's mappings.
        base.OnModelCreating(builder);

        // All table mapping lives in the shared extension so that other contexts can apply the
        // same model.
        builder.ConfigureStaffManagement();
        
    }

}
