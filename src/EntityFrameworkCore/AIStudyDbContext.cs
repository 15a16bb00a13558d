/*
 * Defines the Entity Framework Core context for the AIStudy entities. Its DbSets expose the test,
 * question, statistics, password card and store-test tables. Its model is built from the AIStudy
 * mappings plus the mappings of several other modules, so all of their tables belong to one
 * context.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.AI;
using QuaviNia.XTime.AI.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;
using QuaviNia.XTime.FileSystem;
using QuaviNia.XTime.FileSystem.EntityFrameworkCore;
using QuaviNia.XTime.Module;
using QuaviNia.XTime.Module.EntityFrameworkCore;
using QuaviNia.XTime.Store;
using QuaviNia.XTime.Store.EntityFrameworkCore;
using QuaviNia.XTime.UserRelation;
using QuaviNia.XTime.UserRelation.EntityFrameworkCore;
using Volo.Abp.Identity;
using Volo.Abp.Identity.EntityFrameworkCore;
using QuaviNia.XTime.Site;
using QuaviNia.XTime.Site.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;

namespace QuaviNia.XTime.AIStudy.EntityFrameworkCore
{
    /// <summary>
    /// ABP looks up the connection string under this name, so these tables can be pointed at their
    /// own database through configuration.
    /// </summary>
    [ConnectionStringName("AIStudy")]
    public class AIStudyDbContext : AbpDbContext<AIStudyDbContext>, IAIStudyDbContext
    {
     
        /// <summary>
        /// Each DbSet's entity type is mapped in ConfigureAIStudy and gets a custom repository in
        /// AIStudyEntityFrameworkCoreModule; adding an entity means touching all three places.
        /// </summary>
        public DbSet<TestShows> TestShows { get; set; }
        public DbSet<Tests> Tests { get; set; }
        public DbSet<TestCategories> TestCategories { get; set; }
        public DbSet<TestItems> TestItems { get; set; }
        public DbSet<Questions> Questions { get; set; }
        public DbSet<TestTags> TestTags { get; set; }
        public DbSet<UserTests> UserTests { get; set; }
        public DbSet<TestResult> TestResults { get; set; }
        public DbSet<PasswordCards> PasswordCards { get; set; }
        public DbSet<UserTestStatistics> UserTestStatistics { get; set; }
        public DbSet<UserTestCategoryStatistics> UserTestCategoryStatistics { get; set; }
        public DbSet<EvaluateTests> EvaluateTests { get; set; }
        public DbSet<UserTestCategoryWeekStatistics> UserTestCategoryWeekStatistics { get; set; }
        public DbSet<CategoryLevels> CategoryLevels { get; set; }
        public DbSet<StoreTests> StoreTests { get; set; }
        /// <summary>
        /// The options come from dependency injection, through the AddAbpDbContext registration in
        /// AIStudyEntityFrameworkCoreModule.
        /// </summary>
        public AIStudyDbContext(DbContextOptions<AIStudyDbContext> options)
            : base(options)
        {

        }
        protected override void OnModelCreating(ModelBuilder builder)
        {
            // The base call runs first so AbpDbContext's own model setup is in place before the
            // module mappings are added.
            base.OnModelCreating(builder);
            // Each Configure extension adds one module's entity mappings to this single model, so
            // those modules' tables are queried and saved through this context.
            builder.ConfigureAIStudy();
            builder.ConfigureAI();
            builder.ConfigureSite();
            builder.ConfigureModule();
            builder.ConfigureIdentity();
            builder.ConfigureFileSystem();
            builder.ConfigureUserRelation();
            builder.ConfigureSite();
            builder.ConfigureAICharacter();
            builder.ConfigureStore();
        }
    }
}
