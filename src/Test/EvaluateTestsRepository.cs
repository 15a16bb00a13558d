/*
 * Supplies EF Core data access for EvaluateTests through the shared AIStudy context, which the
 * base fetches from the injected provider when a query runs. Detail queries pass through the
 * IncludeDetails extension, which leaves the query untouched.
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
    public static class EvaluateTestsEfCoreQueryableExtensions
    {
        public static IQueryable<EvaluateTests> IncludeDetails(this IQueryable<EvaluateTests> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    /// <summary>
    /// Built on the two-argument base, so EvaluateTests is handled without a single typed key and
    /// the base offers no lookup by id.
    /// </summary>
    public class EvaluateTestsRepository : EfCoreRepository<IAIStudyDbContext, EvaluateTests>, IEvaluateTestsRepository
    {
        public EvaluateTestsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<EvaluateTests>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
