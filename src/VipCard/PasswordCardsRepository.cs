/*
 * Backs PasswordCards, keyed by Guid, with an EF Core repository over the AIStudy context, which
 * the base resolves from the injected provider. Detail queries are the base queryable routed
 * through IncludeDetails, which adds no includes.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

using Volo.Abp.EntityFrameworkCore;

using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.EntityFrameworkCore;

namespace QuaviNia.XTime.AIStudy.VipCard
{
    public static class PasswordCardsEfCoreQueryableExtensions
    {
        public static IQueryable<PasswordCards> IncludeDetails(this IQueryable<PasswordCards> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class PasswordCardsRepository : EfCoreRepository<IAIStudyDbContext, PasswordCards, Guid>, IPasswordCardsRepository
    {
        public PasswordCardsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Any caller needing related data must add its own Include, since this path returns the
        /// queryable without any.
        /// </summary>
        public override async Task<IQueryable<PasswordCards>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
