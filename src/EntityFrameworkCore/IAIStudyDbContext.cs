/*
 * Declares, as an interface extending ABP's IEfCoreDbContext, the entity sets a context
 * implementing it must expose for tests, questions, user results, statistics and cards.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;

namespace QuaviNia.XTime.AIStudy.EntityFrameworkCore
{
    /// <summary>
    /// ABP resolves the connection string by this name, so a context implementing the interface
    /// uses the "AIStudy" entry instead of the default one.
    /// </summary>
    [ConnectionStringName("AIStudy")]
    public interface IAIStudyDbContext : IEfCoreDbContext
    {
        DbSet<TestShows> TestShows { get; set; }

        DbSet<Tests> Tests { get; set; }

        DbSet<TestCategories> TestCategories { get; set; }

        DbSet<TestItems> TestItems { get; set; }

        DbSet<Questions> Questions { get; set; }

        DbSet<TestTags> TestTags { get; set; }

        DbSet<UserTests> UserTests { get; set; }

        DbSet<TestResult> TestResults { get; set; }

        DbSet<PasswordCards> PasswordCards { get; set; }

        DbSet<UserTestStatistics> UserTestStatistics { get; set; }

        DbSet<UserTestCategoryStatistics> UserTestCategoryStatistics { get; set; }

        DbSet<EvaluateTests> EvaluateTests { get; set; }

        DbSet<UserTestCategoryWeekStatistics> UserTestCategoryWeekStatistics { get; set; }

        DbSet<CategoryLevels> CategoryLevels { get; set; }

        DbSet<StoreTests> StoreTests { get; set; }
    }
}
