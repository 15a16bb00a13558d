using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// The statistics of one user test, keyed by UserTestId.
    /// </summary>
    public class UserTestStatistics : Entity
    {
        public Guid UserTestId { get; set; }
    }
}
