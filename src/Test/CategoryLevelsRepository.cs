/*
 * Provides the EF Core repository for CategoryLevels rows over the AIStudy database context, which
 * the base class resolves through the injected provider. WithDetailsAsync routes the base
 * queryable through IncludeDetails. IncludeDetails adds no Include calls, so detail queries match
 * plain ones.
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
    public static class CategoryLevelsEfCoreQueryableExtensions
    {
        public static IQueryable<CategoryLevels> IncludeDetails(this IQueryable<CategoryLevels> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            // Both branches return the input as is, so include set to false or true yields the
            // same query.
            return queryable;
        }
    }

    /// <summary>
    /// With the two-argument base, CategoryLevels has no single typed key, so the base exposes no
    /// lookup by id.
    /// </summary>
    public class CategoryLevelsRepository : EfCoreRepository<IAIStudyDbContext, CategoryLevels>, ICategoryLevelsRepository
    {
        public CategoryLevelsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<CategoryLevels>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
