/*
 * Provides Guid-keyed EF Core access to TestResult rows through the AIStudy context, which the
 * base class resolves from the injected provider. The detail query is the base queryable passed
 * through IncludeDetails, which leaves it unchanged.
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
    public static class TestResultEfCoreQueryableExtensions
    {
        public static IQueryable<TestResult> IncludeDetails(this IQueryable<TestResult> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TestResultRepository : EfCoreRepository<IAIStudyDbContext, TestResult, Guid>, ITestResultRepository
    {
        public TestResultRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Overrides the base WithDetailsAsync, so any detail configuration the base would apply is
        /// replaced by the IncludeDetails call below.
        /// </summary>
        public override async Task<IQueryable<TestResult>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
