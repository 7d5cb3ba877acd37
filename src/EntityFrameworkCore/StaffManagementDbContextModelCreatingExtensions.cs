using System;
using Zalvotia.Ics.StaffManagement.BaseInfo;
using Zalvotia.Ics.StaffManagement.StaffManage;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

/// <summary>
/// Maps every staff management entity to its table, using the module's prefix and schema.
/// </summary>
public static class StaffManagementDbContextModelCreatingExtensions
{
    public static void ConfigureStaffManagement(
        this ModelBuilder builder,
        Action<StaffManagementModelBuilderConfigurationOptions>? optionsAction = null)
    {
        // Fails at once when the builder is null, before any options are built.
        Check.NotNull(builder, nameof(builder));

        // The options start from the module defaults and may be changed by the caller.
        var options = new StaffManagementModelBuilderConfigurationOptions(
            StaffManagementDbProperties.DbTablePrefix,
            StaffManagementDbProperties.DbSchema
        );

        // A caller can alter these options, but the mappings below read
        // StaffManagementDbProperties directly, so those changes do not affect table names or
        // schema.
        optionsAction?.Invoke(options);

        builder.Entity<DepartmentCategory>(b =>
        {
            // The table name is the prefix followed by the plural entity name. With an empty
            // prefix the table is named just DepartmentCategories.
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "DepartmentCategories", StaffManagementDbProperties.DbSchema);
            // Applies the framework conventions for its base entity properties, such as audit and
            // concurrency columns. Every entity below needs this call too.
            b.ConfigureByConvention();
        });

        builder.Entity<Education>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "Educations", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<DepartmentInfo>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "DepartmentInfos", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<StaffCategory>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "StaffCategories", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<PostInfo>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "PostInfos", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<WorkArea>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "WorkAreas", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<TeamInfo>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "TeamInfos", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        // Renaming a table here changes the database model and needs a migration to match.
        builder.Entity<StaffInfo>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "StaffInfos", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<StaffInOutRecord>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "StaffInOutRecords", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<CompanyInfo>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "CompanyInfos", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<HasCardCategory>(b =>
        {
            b.ToTable(StaffManagementDbProperties.DbTablePrefix + "HasCardCategories", StaffManagementDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

    }
}
