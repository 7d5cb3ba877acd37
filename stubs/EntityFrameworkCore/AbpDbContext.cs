// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package (contexts), which the registry here does not serve.
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

/// <summary>
/// What repositories need of a context; <see cref="DbContext"/> provides it.
/// </summary>
public interface IEfCoreDbContext
{
    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// The base of a module's DbContext.
/// </summary>
public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
    where TDbContext : DbContext
{
    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }
}

/// <summary>
/// Gives the context that repositories work on.
/// </summary>
public interface IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    Task<TDbContext> GetDbContextAsync();
}

/// <summary>
/// Gives the context of the current service scope.
/// </summary>
public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    private readonly IServiceProvider _serviceProvider;

    public DbContextProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
    }
}
