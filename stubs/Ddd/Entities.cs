// Stand-in for ABP's Volo.Abp.Ddd.Domain package (entities), which the registry here does not serve.
using System;

namespace Volo.Abp.Domain.Entities;

/// <summary>
/// An entity with a key of type <typeparamref name="TKey"/>.
/// </summary>
public interface IEntity<TKey>
{
    TKey Id { get; }
}

/// <summary>
/// The root of an aggregate; its concurrency stamp is set when it is created.
/// </summary>
public abstract class AggregateRoot<TKey> : IEntity<TKey>
{
    public virtual TKey Id { get; protected set; } = default!;

    public virtual string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
}

/// <summary>
/// Thrown when no entity of the given type is stored under the given id.
/// </summary>
public class EntityNotFoundException : AbpException
{
    public EntityNotFoundException(Type entityType, object? id)
        : base($"{entityType.FullName} with id {id} is not stored.")
    {
    }
}
