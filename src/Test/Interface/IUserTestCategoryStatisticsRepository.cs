/*
 * Repository of UserTestCategoryStatistics rows by Guid key, no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    public interface IUserTestCategoryStatisticsRepository : IRepository<UserTestCategoryStatistics, Guid>
    {
    }
}
