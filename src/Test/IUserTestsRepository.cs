/*
 * Repository of UserTests rows by Guid key, with no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    public interface IUserTestsRepository : IRepository<UserTests, Guid>
    {
    }
}
