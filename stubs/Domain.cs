// Stand-in for Volo.Abp.Ddd.Domain, which NuGet does not serve here: entity base types and the
// repository interfaces.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Entities
{
    /// <summary>An entity whose key its mapping declares.</summary>
    public abstract class Entity
    {
    }

    /// <summary>An entity keyed by a single Id.</summary>
    public abstract class Entity<TKey> : Entity
    {
        public virtual TKey Id { get; protected set; }
    }

    public class EntityNotFoundException : AbpException
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}")
        {
        }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity>
        where TEntity : class
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity>
        where TEntity : class
    {
        /// <summary>Throws EntityNotFoundException when no entity has that id.</summary>
        Task<TEntity> GetAsync(TKey id);

        Task<TEntity> FindAsync(TKey id);

        Task DeleteAsync(TKey id);
    }
}
