/*
 * Wraps TestTags in an EF Core repository on the AIStudy context obtained from the injected
 * provider. Detail queries go through IncludeDetails and come back as plain queries.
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
    public static class TestTagsEfCoreQueryableExtensions
    {
        public static IQueryable<TestTags> IncludeDetails(this IQueryable<TestTags> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// The two-argument base leaves TestTags without a single typed key, so the base provides no
    /// GetAsync by id.
    /// </summary>
    public class TestTagsRepository : EfCoreRepository<IAIStudyDbContext, TestTags>, ITestTagsRepository
    {
        public TestTagsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<TestTags>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
