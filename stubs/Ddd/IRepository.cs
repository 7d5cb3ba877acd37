// Stand-in for ABP's Volo.Abp.Ddd.Domain package (repositories), which the registry here does not serve.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

/// <summary>
/// Stores and reads entities of one type by their key.
/// </summary>
public interface IRepository<TEntity, TKey>
    where TEntity : class, IEntity<TKey>
{
    Task<TEntity> InsertAsync(TEntity entity);

    /// <summary>
    /// Throws <see cref="EntityNotFoundException"/> when no entity has the id.
    /// </summary>
    Task<TEntity> GetAsync(TKey id, bool includeDetails = true);

    Task<List<TEntity>> GetListAsync(bool includeDetails = false);

    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<IQueryable<TEntity>> WithDetailsAsync();
}
