/*
 * Repository of TestItems rows by Guid key, with no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    public interface ITestItemsRepository : IRepository<TestItems, Guid>
    {
    }
}
