/*
 * Repository of StoreTests rows, which have no single Id key.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test.Interface
{
    public interface IStoreTestsRepository : IRepository<StoreTests>
    {
    }
}
