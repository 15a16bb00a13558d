/*
 * Implements the EF Core repository for TestItems, keyed by Guid, on the AIStudy context from the
 * injected provider. Detail queries route through IncludeDetails, which returns them without added
 * includes.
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
    public static class TestItemsEfCoreQueryableExtensions
    {
        public static IQueryable<TestItems> IncludeDetails(this IQueryable<TestItems> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            // This branch is the same as the early return, so a caller's include argument has no
            // effect on the query produced.
            return queryable;
        }
    }

    public class TestItemsRepository : EfCoreRepository<IAIStudyDbContext, TestItems, Guid>, ITestItemsRepository
    {
        public TestItemsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Awaits the base queryable first, because GetQueryableAsync must resolve the database
        /// context before any query can be composed.
        /// </summary>
        public override async Task<IQueryable<TestItems>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
