/*
 * Exposes UserTestCategoryStatistics, keyed by Guid, through an EF Core repository over the
 * AIStudy context. The base class resolves that context from the injected provider when a query is
 * built. WithDetailsAsync chains the queryable through IncludeDetails, which returns it unchanged.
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
    public static class UserTestCategoryStatisticsEfCoreQueryableExtensions
    {
        public static IQueryable<UserTestCategoryStatistics> IncludeDetails(this IQueryable<UserTestCategoryStatistics> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            // Reached when include is true, yet it returns the same input as the early exit, so
            // the flag selects no different query.
            return queryable;
        }
    }

    public class UserTestCategoryStatisticsRepository : EfCoreRepository<IAIStudyDbContext, UserTestCategoryStatistics, Guid>, IUserTestCategoryStatisticsRepository
    {
        public UserTestCategoryStatisticsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// The context must be awaited before IncludeDetails can run, because the extension only
        /// works on a materialized IQueryable.
        /// </summary>
        public override async Task<IQueryable<UserTestCategoryStatistics>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
