/*
 * Provides Guid-keyed EF Core access to UserTests through the AIStudy context from the injected
 * provider. WithDetailsAsync returns the base queryable after IncludeDetails, which leaves it
 * unchanged.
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
    public static class UserTestsEfCoreQueryableExtensions
    {
        /// <summary>
        /// Both paths return the input, so the include flag never alters the query and no related
        /// entities are eagerly loaded.
        /// </summary>
        public static IQueryable<UserTests> IncludeDetails(this IQueryable<UserTests> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class UserTestsRepository : EfCoreRepository<IAIStudyDbContext, UserTests, Guid>, IUserTestsRepository
    {
        public UserTestsRepository(IDbContextProvider<IAIStudyDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<UserTests>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
