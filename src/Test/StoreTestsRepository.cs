/*
 * Exposes StoreTests through an EF Core repository bound to the AIStudy context, which the base
 * class obtains from the injected provider. WithDetailsAsync funnels the base queryable through
 * IncludeDetails before returning it.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

using Volo.Abp.EntityFrameworkCore;

using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.Test.Interface;

namespace QuaviNia.XTime.AIStudy.Test
{
    public static class StoreTestsEfCoreQueryableExtensions
    {
        /// <summary>
        /// The include flag only picks which return runs. Neither adds an Include call, so the
        /// result is always the input queryable.
        /// </summary>
        public static IQueryable<StoreTests> IncludeDetails(this IQueryable<StoreTests> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// The two-argument base means StoreTests has no single typed Id, so the base offers no
    /// id-based lookups.
    /// </summary>
    public class StoreTestsRepository : EfCoreRepository<IAIStudyDbContext, StoreTests>, IStoreTestsRepository
    {
        public StoreTestsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<StoreTests>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
