/*
 * Entity keyed by a Guid Id, declaring no properties of its own.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.Test
{
    public class TestShows : Entity<Guid>
    {
    }
}
