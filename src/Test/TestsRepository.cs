/*
 * Provides the Guid-keyed EF Core repository for Tests over the AIStudy context supplied by the
 * injected provider. WithDetailsAsync passes the base queryable through IncludeDetails, which adds
 * nothing.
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
    public static class TestsEfCoreQueryableExtensions
    {
        public static IQueryable<Tests> IncludeDetails(this IQueryable<Tests> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TestsRepository : EfCoreRepository<IAIStudyDbContext, Tests, Guid>, ITestsRepository
    {
        public TestsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Callers that ask for details get the same rows and columns as GetQueryableAsync, with no
        /// navigation properties loaded.
        /// </summary>
        public override async Task<IQueryable<Tests>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
