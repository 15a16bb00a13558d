using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    /// <summary>
    /// A test used for the first evaluation in a channel, keyed by TestId and ChannelId.
    /// </summary>
    public class EvaluateTests : Entity
    {
        public Guid TestId { get; set; }

        public Guid ChannelId { get; set; }
    }
}
