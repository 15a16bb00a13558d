/*
 * Repository of UserTestCategoryWeekStatistics rows by Guid key, no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    public interface IUserTestCategoryWeekStatisticsRepository : IRepository<UserTestCategoryWeekStatistics, Guid>
    {
    }
}
