// Stand-in for the repositories of Volo.Abp.EntityFrameworkCore, which NuGet does not serve here.
// Reads go through WithDetailsAsync, so a repository's override applies. With no unit of work,
// each write is saved at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>, ITransientDependency
        where TDbContext : IEfCoreDbContext
        where TEntity : class
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        protected Task<TDbContext> GetDbContextAsync()
        {
            return _dbContextProvider.GetDbContextAsync();
        }

        public virtual async Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return (await GetDbContextAsync()).Set<TEntity>();
        }

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            return GetQueryableAsync();
        }

        public virtual async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await GetDbContextAsync();
            // ABP fills an empty Guid Id from its own Guid generator before adding. This stub
            // leaves the key to EF Core's value generation.
            dbContext.Set<TEntity>().Add(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public virtual async Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate)
        {
            // In ABP, this overload takes includeDetails, which defaults to false, and then reads
            // the plain set instead of WithDetailsAsync.
            return await (await WithDetailsAsync()).Where(predicate).ToListAsync();
        }
    }

    public class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
        where TDbContext : IEfCoreDbContext
        where TEntity : Entity<TKey>
    {
        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public virtual async Task<TEntity> GetAsync(TKey id)
        {
            return await FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        public virtual async Task<TEntity> FindAsync(TKey id)
        {
            var entity = Expression.Parameter(typeof(TEntity));
            var hasId = Expression.Lambda<Func<TEntity, bool>>(
                Expression.Equal(Expression.Property(entity, nameof(Entity<TKey>.Id)), Expression.Constant(id, typeof(TKey))),
                entity);
            return await (await WithDetailsAsync()).FirstOrDefaultAsync(hasId);
        }

        public virtual async Task DeleteAsync(TKey id)
        {
            var entity = await FindAsync(id);
            if (entity == null)
            {
                return;
            }

            var dbContext = await GetDbContextAsync();
            dbContext.Set<TEntity>().Remove(entity);
            await dbContext.SaveChangesAsync();
        }
    }
}
