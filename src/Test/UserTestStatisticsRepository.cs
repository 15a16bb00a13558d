/*
 * Supplies an EF Core repository for UserTestStatistics over the AIStudy context, which the base
 * resolves through the injected provider. Detail queries pass through IncludeDetails and return as
 * the plain queryable.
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
    public static class UserTestStatisticsEfCoreQueryableExtensions
    {
        public static IQueryable<UserTestStatistics> IncludeDetails(this IQueryable<UserTestStatistics> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// Uses the two-argument base, so UserTestStatistics has no single typed key and the base
    /// offers no lookup by id, only predicate and queryable access.
    /// </summary>
    public class UserTestStatisticsRepository : EfCoreRepository<IAIStudyDbContext, UserTestStatistics>, IUserTestStatisticsRepository
    {
        public UserTestStatisticsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Replaces the base detail behaviour with the IncludeDetails call, which yields the same
        /// query as GetQueryableAsync.
        /// </summary>
        public override async Task<IQueryable<UserTestStatistics>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
