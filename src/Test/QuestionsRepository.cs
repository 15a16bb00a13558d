/*
 * Gives Questions entities, keyed by Guid, an EF Core repository over the AIStudy context supplied
 * by the injected provider. Its detail query reuses the plain queryable, because IncludeDetails
 * returns the input unchanged.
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
    public static class QuestionsEfCoreQueryableExtensions
    {
        public static IQueryable<Questions> IncludeDetails(this IQueryable<Questions> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class QuestionsRepository : EfCoreRepository<IAIStudyDbContext, Questions, Guid>, IQuestionsRepository
    {
        public QuestionsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Replaces the base detail query. It awaits the context's queryable and hands it to
        /// IncludeDetails, so callers asking for details get no related rows eagerly loaded.
        /// </summary>
        public override async Task<IQueryable<Questions>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
