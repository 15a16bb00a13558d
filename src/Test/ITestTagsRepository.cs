/*
 * Repository of TestTags rows, which have no single Id key.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    public interface ITestTagsRepository : IRepository<TestTags>
    {
    }
}
