// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package (repositories), which the registry here does not serve.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

/// <summary>
/// A repository on the context that the provider gives; an insert is saved at once, as the
/// stand-in has no unit of work.
/// </summary>
public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
    where TDbContext : IEfCoreDbContext
    where TEntity : class, IEntity<TKey>
{
    private readonly IDbContextProvider<TDbContext> _dbContextProvider;

    public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
    {
        _dbContextProvider = dbContextProvider;
    }

    public virtual async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await _dbContextProvider.GetDbContextAsync();
        dbContext.Set<TEntity>().Add(entity);
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public virtual async Task<TEntity> GetAsync(TKey id, bool includeDetails = true)
    {
        Expression<Func<TKey>> idValue = () => id;
        var entity = Expression.Parameter(typeof(TEntity));
        var hasId = Expression.Lambda<Func<TEntity, bool>>(
            Expression.Equal(Expression.Property(entity, nameof(IEntity<TKey>.Id)), idValue.Body), entity);

        return await (await QueryAsync(includeDetails)).FirstOrDefaultAsync(hasId)
               ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }

    public virtual async Task<List<TEntity>> GetListAsync(bool includeDetails = false)
    {
        return await (await QueryAsync(includeDetails)).ToListAsync();
    }

    public virtual async Task<IQueryable<TEntity>> GetQueryableAsync()
    {
        return (await _dbContextProvider.GetDbContextAsync()).Set<TEntity>();
    }

    /// <summary>
    /// Repositories override this to include the entity's related data.
    /// </summary>
    public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
    {
        return GetQueryableAsync();
    }

    private Task<IQueryable<TEntity>> QueryAsync(bool includeDetails)
    {
        return includeDetails ? WithDetailsAsync() : GetQueryableAsync();
    }
}
