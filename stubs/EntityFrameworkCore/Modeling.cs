// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package (modeling), which the registry here does not serve.
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

/// <summary>
/// The table prefix and schema that a module's model mapping uses.
/// </summary>
public class AbpModelBuilderConfigurationOptions
{
    public string TablePrefix { get; set; }

    public string? Schema { get; set; }

    public AbpModelBuilderConfigurationOptions(string tablePrefix, string? schema)
    {
        TablePrefix = tablePrefix;
        Schema = schema;
    }
}

public static class AbpEntityTypeBuilderExtensions
{
    /// <summary>
    /// Maps the base entity's properties by the framework's conventions: the concurrency stamp of an
    /// aggregate root is a concurrency token.
    /// </summary>
    public static EntityTypeBuilder ConfigureByConvention(this EntityTypeBuilder b)
    {
        if (b.Metadata.ClrType.GetProperty(nameof(AggregateRoot<object>.ConcurrencyStamp)) != null)
        {
            b.Property(nameof(AggregateRoot<object>.ConcurrencyStamp)).IsConcurrencyToken();
        }

        return b;
    }
}
