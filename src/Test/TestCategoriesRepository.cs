/*
 * Backs TestCategories with an EF Core repository over the AIStudy context, resolved by the base
 * through the injected provider. IncludeDetails is applied to the detail query, but it returns the
 * queryable as given.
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
    public static class TestCategoriesEfCoreQueryableExtensions
    {
        public static IQueryable<TestCategories> IncludeDetails(this IQueryable<TestCategories> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// TestCategories uses the keyless two-argument base, so any lookup must go through a predicate
    /// or queryable rather than an id.
    /// </summary>
    public class TestCategoriesRepository : EfCoreRepository<IAIStudyDbContext, TestCategories>, ITestCategoriesRepository
    {
        public TestCategoriesRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<TestCategories>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
