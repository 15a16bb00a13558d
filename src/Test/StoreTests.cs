using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// A test linked to the store, keyed by TestId.
    /// </summary>
    public class StoreTests : Entity
    {
        public Guid TestId { get; set; }
    }
}
