using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// A tag on a test, keyed by TestId and TagId.
    /// </summary>
    public class TestTags : Entity
    {
        public Guid TestId { get; set; }

        public Guid TagId { get; set; }
    }
}
