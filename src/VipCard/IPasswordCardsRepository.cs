/*
 * Repository of PasswordCards rows by Guid key, with no added members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.VipCard
{
    public interface IPasswordCardsRepository : IRepository<PasswordCards, Guid>
    {
    }
}
