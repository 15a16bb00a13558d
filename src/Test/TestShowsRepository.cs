/*
 * Serves TestShows entities, keyed by Guid, through an EF Core repository over the AIStudy
 * context. WithDetailsAsync returns the base queryable as passed through IncludeDetails, which
 * loads no related data.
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
    public static class TestShowsEfCoreQueryableExtensions
    {
        /// <summary>
        /// Composes nothing onto the query. With include true or false, the same queryable instance
        /// comes back.
        /// </summary>
        public static IQueryable<TestShows> IncludeDetails(this IQueryable<TestShows> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TestShowsRepository : EfCoreRepository<IAIStudyDbContext, TestShows, Guid>, ITestShowsRepository
    {
        public TestShowsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<TestShows>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
