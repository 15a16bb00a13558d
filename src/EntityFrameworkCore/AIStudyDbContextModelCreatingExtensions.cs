/*
 * Maps every AIStudy entity to a table whose name is AIStudyDbProperties.DbTablePrefix plus a
 * fixed suffix, placed in AIStudyDbProperties.DbSchema. Each mapping applies ABP's conventions,
 * and some tables also get a database comment. Where an entity has no usual Id, the mapping
 * declares the key itself, either a composite key or a single foreign-key column.
 * AIStudyDbContext.OnModelCreating calls this once while building its model.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;

namespace QuaviNia.XTime.AIStudy.EntityFrameworkCore
{
    public static class AIStudyDbContextModelCreatingExtensions
    {
        public static void ConfigureAIStudy(this ModelBuilder builder)
        {
            // A null builder throws ArgumentNullException here, before any entity is configured.
            Check.NotNull(builder, nameof(builder));
            // Entities with no HasKey call use EF Core's convention key, a property named Id or
            // the type name followed by Id.
            builder.Entity<TestShows>(b =>
            {
                // The prefix is joined straight onto the name with no separator, so a prefix of
                // App gives the table AppTestShows.
                b.ToTable(AIStudyDbProperties.DbTablePrefix + "TestShows", AIStudyDbProperties.DbSchema);
                // ConfigureByConvention maps the ABP base properties that the entity's base
                // classes and interfaces declare, such as audit fields.
                b.ConfigureByConvention();
            });
            builder.Entity<Tests>(b =>
            {
                // The third argument only stores a comment on the table in the database; it has no
                // effect on queries.
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "Tests",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("测试")
                );
                b.ConfigureByConvention();
            });
            builder.Entity<TestCategories>(b =>
            {
                b.ToTable(AIStudyDbProperties.DbTablePrefix + "TestCategories", AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
                // With the composite key, one test and category pair can appear only once, and
                // saving a second row for the same pair fails.
                b.HasKey(e => new { e.TestId, e.CategoryId });
            });
            builder.Entity<TestItems>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "TestItems",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("测试选项，可以记录选项的图片/视频等文件地址和位置信息")
                );
                b.ConfigureByConvention();
            });

            builder.Entity<Questions>(b =>
            {

                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "Questions",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("测试里的问题")
               );
                b.ConfigureByConvention();

            });
            builder.Entity<TestTags>(b =>
            {
                b.ToTable(AIStudyDbProperties.DbTablePrefix + "TestTags", AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
                // Tags link to tests in the same way as categories: the TestId and TagId pair is
                // the key, so a tag is attached to a test at most once.
                b.HasKey(e => new { e.TestId, e.TagId });
            });
            builder.Entity<UserTests>(b =>
            {
                b.ToTable(AIStudyDbProperties.DbTablePrefix + "UserTests", AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
            });
            builder.Entity<TestResult>(b =>
            {
                b.ToTable(AIStudyDbProperties.DbTablePrefix + "TestResults", AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
            });
            builder.Entity<PasswordCards>(b =>
            {
                b.ToTable(
                            AIStudyDbProperties.DbTablePrefix + "PasswordCards",
                            AIStudyDbProperties.DbSchema,
                            table => table.HasComment("密码卡")
                    );
                b.ConfigureByConvention();
            });
            builder.Entity<UserTestStatistics>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "UserTestStatistics",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("用户测试统计")
                    );
                b.ConfigureByConvention();
                // The key is UserTestId alone, so each user test has at most one statistics row,
                // and that row is found by the user test's id.
                b.HasKey(e => new { e.UserTestId });
            });
            builder.Entity<UserTestCategoryStatistics>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "UserTestCategoryStatistics",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("用户分类统计")
                    );
                b.ConfigureByConvention();
            });
            builder.Entity<EvaluateTests>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "EvaluateTests",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("评估题目，用于用户激活成功后，对孩子基本能力的第一次测试")
                    );
                b.ConfigureByConvention();
                // The same test can be listed once for each channel, because ChannelId is part of
                // the key.
                b.HasKey(e => new { e.TestId, e.ChannelId });
            });
            builder.Entity<UserTestCategoryWeekStatistics>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "UserTestCategoryWeekStatistics",
                    AIStudyDbProperties.DbSchema,
                    table => table.HasComment("用户分类周统计")
                    );
                b.ConfigureByConvention();
            });
            builder.Entity<CategoryLevels>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "CategoryLevels",
                    AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
                // CategoryId alone is the key, so each category has at most one level row.
                b.HasKey(e => new { e.CategoryId });
            });
            builder.Entity<StoreTests>(b =>
            {
                b.ToTable(
                    AIStudyDbProperties.DbTablePrefix + "StoreTests",
                    AIStudyDbProperties.DbSchema);
                b.ConfigureByConvention();
                // TestId alone is the key, so each test has at most one StoreTests row.
                b.HasKey(e => new { e.TestId });
            });
        }
    }
}
