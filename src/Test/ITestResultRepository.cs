/*
 * Repository of TestResult rows by Guid key, with no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    public interface ITestResultRepository : IRepository<TestResult, Guid>
    {
    }
}
