namespace Zalvotia.Ics.StaffManagement;

/// <summary>
/// The module's default table prefix and schema: no prefix, and a null schema that leaves the
/// choice of schema to the database provider.
/// </summary>
public static class StaffManagementDbProperties
{
    public static string DbTablePrefix { get; set; } = "";

    public static string? DbSchema { get; set; } = null;
}
