/*
 * Maps each staff-management entity to its table while the context builds its model. The options
 * start from the module's table prefix and schema, and a caller may change them. After that, each
 * entity gets a table named from the prefix plus a fixed plural name, followed by ABP's
 * conventional setup.
 */
using System;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

public static class StaffManagementDbContextModelCreatingExtensions
{
    public static void ConfigureStaffManagement(
        this ModelBuilder builder,
        Action<StaffManagementModelBuilderConfigurationOptions>? optionsAction = null)
    {
        // Throws ArgumentNullException for a null builder before any options are built or any
        // mapping runs.
        Check.NotNull(builder, nameof(builder));

        // The defaults come from StaffManagementDbProperties; with no optionsAction they are used
        // as they stand for every table below.
        var options = new StaffManagementModelBuilderConfigurationOptions(
            StaffManagementDbProperties.DbTablePrefix,
            StaffManagementDbProperties.DbSchema
        );

        // A caller can alter these options; the mappings below take their table prefix and schema.
        optionsAction?.Invoke(options);

        // The table name is the prefix joined to a fixed plural name: a prefix of "Sm" gives
        // SmDepartmentCategories and an empty prefix gives DepartmentCategories; a null schema
        // leaves the database provider's default schema.
        builder.Entity<DepartmentCategory>(b =>
        {
            b.ToTable(options.TablePrefix + "DepartmentCategories", options.Schema);
            // Applies ABP's standard mapping for the base interfaces the entity implements, such
            // as auditing or extra properties; each block below repeats this pair of calls for its
            // own entity.
            b.ConfigureByConvention();
        });

        builder.Entity<Education>(b =>
        {
            b.ToTable(options.TablePrefix + "Educations", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<DepartmentInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "DepartmentInfos", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<StaffCategory>(b =>
        {
            b.ToTable(options.TablePrefix + "StaffCategories", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<PostInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "PostInfos", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<WorkArea>(b =>
        {
            b.ToTable(options.TablePrefix + "WorkAreas", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<TeamInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "TeamInfos", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<StaffInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "StaffInfos", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<StaffInOutRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "StaffInOutRecords", options.Schema);
            b.ConfigureByConvention();
        });

        builder.Entity<CompanyInfo>(b =>
        {
            b.ToTable(options.TablePrefix + "CompanyInfos", options.Schema);
            b.ConfigureByConvention();
        });

        // Same pattern for HasCardCategory; each entity mapped here also needs a DbSet on the
        // context and a repository registration in the module to be reachable through a
        // repository.
        builder.Entity<HasCardCategory>(b =>
        {
            b.ToTable(options.TablePrefix + "HasCardCategories", options.Schema);
            b.ConfigureByConvention();
        });

    }
}
