// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package (module and registration), which the registry here does not serve.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

/// <summary>
/// Registers the provider that gives repositories the context of the current scope.
/// </summary>
public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
    }
}

/// <summary>
/// Lets the host pick the EF Core provider for the contexts.
/// </summary>
public class AbpDbContextOptions
{
    internal Action<AbpDbContextConfigurationContext>? Configurer { get; private set; }

    public void Configure(Action<AbpDbContextConfigurationContext> action)
    {
        Configurer = action;
    }
}

/// <summary>
/// The connection string found for a context and the options builder to apply it to.
/// </summary>
public class AbpDbContextConfigurationContext
{
    public string? ConnectionString { get; }

    public DbContextOptionsBuilder DbContextOptions { get; }

    public AbpDbContextConfigurationContext(string? connectionString, DbContextOptionsBuilder dbContextOptions)
    {
        ConnectionString = connectionString;
        DbContextOptions = dbContextOptions;
    }
}

/// <summary>
/// Connects entities to their repository classes.
/// </summary>
public class AbpDbContextRegistrationOptions
{
    private readonly IServiceCollection _services;

    public AbpDbContextRegistrationOptions(IServiceCollection services)
    {
        _services = services;
    }

    /// <summary>
    /// Registers <typeparamref name="TRepository"/> for IRepository&lt;TEntity, TKey&gt; and for each
    /// of its interfaces that extends it.
    /// </summary>
    public void AddRepository<TEntity, TRepository>()
    {
        var keyType = typeof(TEntity).GetInterfaces()
            .Single(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntity<>))
            .GetGenericArguments()[0];
        var repositoryType = typeof(IRepository<,>).MakeGenericType(typeof(TEntity), keyType);
        _services.AddTransient(typeof(TRepository));
        foreach (var serviceType in typeof(TRepository).GetInterfaces().Where(repositoryType.IsAssignableFrom))
        {
            _services.AddTransient(serviceType, typeof(TRepository));
        }
    }
}

public static class AbpEfCoreServiceCollectionExtensions
{
    /// <summary>
    /// Registers the context once per scope, also under its interfaces that extend
    /// <see cref="IEfCoreDbContext"/>, with the connection string that its
    /// <see cref="ConnectionStringNameAttribute"/> names, or Default where that name is not set.
    /// </summary>
    public static IServiceCollection AddAbpDbContext<TDbContext>(
        this IServiceCollection services,
        Action<AbpDbContextRegistrationOptions>? optionsBuilder = null)
        where TDbContext : AbpDbContext<TDbContext>
    {
        var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name;
        services.AddScoped(serviceProvider =>
        {
            var configuration = serviceProvider.GetRequiredService<IConfiguration>();
            var connectionString = name == null ? null : configuration.GetConnectionString(name);
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = configuration.GetConnectionString("Default");
            }

            var builder = new DbContextOptionsBuilder<TDbContext>();
            serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configurer?
                .Invoke(new AbpDbContextConfigurationContext(connectionString, builder));
            return builder.Options;
        });
        services.AddScoped<TDbContext>();
        foreach (var serviceType in typeof(TDbContext).GetInterfaces()
                     .Where(i => i != typeof(IEfCoreDbContext) && typeof(IEfCoreDbContext).IsAssignableFrom(i)))
        {
            services.AddScoped(serviceType, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
        }

        optionsBuilder?.Invoke(new AbpDbContextRegistrationOptions(services));
        return services;
    }
}
