/*
 * Carries the table prefix and schema that ConfigureStaffManagement uses, defaulting to an empty
 * prefix and a null schema.
 */
using Volo.Abp.EntityFrameworkCore.Modeling;
namespace Zalvotia.Ics.StaffManagement.EntityFrameworkCore;

public class StaffManagementModelBuilderConfigurationOptions  : AbpModelBuilderConfigurationOptions
{
    public StaffManagementModelBuilderConfigurationOptions(
        string tablePrefix = "", 
        string? schema = null) 
        : base(tablePrefix, schema)
    {
    }
}
