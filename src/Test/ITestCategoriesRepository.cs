/*
 * Repository of TestCategories rows, which have no single Id key.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AIStudy.Test
{
    public interface ITestCategoriesRepository : IRepository<TestCategories>
    {
    }
}
