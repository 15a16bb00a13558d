/*
 * Handles EF Core persistence for UserTestCategoryWeekStatistics, keyed by Guid, on the AIStudy
 * context from the injected provider. Its detail query is the base queryable fed through
 * IncludeDetails, which adds no includes.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

using Volo.Abp.EntityFrameworkCore;

using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.EntityFrameworkCore;

namespace QuaviNia.XTime.AIStudy.Test
{
    public static class UserTestCategoryWeekStatisticsEfCoreQueryableExtensions
    {
        /// <summary>
        /// With include at its default of true, the method still returns the queryable untouched,
        /// the same result as passing false.
        /// </summary>
        public static IQueryable<UserTestCategoryWeekStatistics> IncludeDetails(this IQueryable<UserTestCategoryWeekStatistics> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// The Guid key argument gives this repository the base's id-based get, find and delete
    /// operations.
    /// </summary>
    public class UserTestCategoryWeekStatisticsRepository : EfCoreRepository<IAIStudyDbContext, UserTestCategoryWeekStatistics, Guid>, IUserTestCategoryWeekStatisticsRepository
    {
        public UserTestCategoryWeekStatisticsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<UserTestCategoryWeekStatistics>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
