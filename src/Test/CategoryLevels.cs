using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// The level row of a category, keyed by CategoryId.
    /// </summary>
    public class CategoryLevels : Entity
    {
        public Guid CategoryId { get; set; }
    }
}
