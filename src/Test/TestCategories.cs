using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// A test's place in a category, keyed by TestId and CategoryId.
    /// </summary>
    public class TestCategories : Entity
    {
        public Guid TestId { get; set; }

        public Guid CategoryId { get; set; }
    }
}
