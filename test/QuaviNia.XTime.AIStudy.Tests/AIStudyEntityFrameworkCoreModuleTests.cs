/*
 * Exercises the AIStudy EF Core module end to end on SQLite files. StartAsync builds an ABP
 * application for AIStudyTestModule over an in-memory configuration that holds the requested
 * connection strings. Facts that touch tables first call CreateSchemaAsync on the scope they use.
 * The facts check repository registrations, the created tables with their keys and comments, the
 * choice of connection string, and storing, reading and deleting through the repositories. Dispose
 * releases SQLite's pooled connections and then removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Interface;
using QuaviNia.XTime.AIStudy.VipCard;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Xunit;

namespace QuaviNia.XTime.AIStudy.EntityFrameworkCore
{
    [DependsOn(typeof(AIStudyEntityFrameworkCoreModule))]
    public class AIStudyTestModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Without this, the configurer stays null and the context gets no database provider,
            // so EF Core would throw on the first database call.
            Configure<AbpDbContextOptions>(options =>
                options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
        }
    }

    /// <summary>
    /// Each test starts an ABP application that loads the module, on a SQLite file of its own.
    /// </summary>
    public class AIStudyEntityFrameworkCoreModuleTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so every fact gets its own temp folder and
        /// database files.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("aistudy-").FullName;

        /// <summary>
        /// Builds an SQLite connection string; DatabaseFile("own.db") gives "Data Source=" followed
        /// by the path of own.db inside the folder.
        /// </summary>
        private string DatabaseFile(string name) => $"Data Source={Path.Combine(_folder, name)}";

        private async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(params (string Name, string Value)[] connectionStrings)
        {
            var settings = new Dictionary<string, string> { ["Abp:Telemetry:IsEnabled"] = "false" };
            // With no pairs, one Default entry pointing at aistudy.db is used. Any pairs given
            // replace it entirely, so a caller that wants Default must pass it.
            foreach (var (name, value) in connectionStrings.DefaultIfEmpty(("Default", DatabaseFile("aistudy.db"))))
            {
                // The colon is the configuration path separator, so ConnectionStrings:Default is
                // the key GetConnectionString("Default") reads.
                settings["ConnectionStrings:" + name] = value;
            }

            // ReplaceConfiguration swaps in the in-memory configuration, so only the settings
            // built above are read.
            var application = await AbpApplicationFactory.CreateAsync<AIStudyTestModule>(options =>
                options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
            // Services are resolved only after module initialization has run.
            await application.InitializeAsync();
            return application;
        }

        /// <summary>
        /// Returns the scope's provider, so callers resolve repositories from the same scope whose
        /// context just created the tables.
        /// </summary>
        private static async Task<IServiceProvider> CreateSchemaAsync(IServiceScope scope)
        {
            await scope.ServiceProvider.GetRequiredService<AIStudyDbContext>().Database.EnsureCreatedAsync();
            return scope.ServiceProvider;
        }

        public void Dispose()
        {
            // Pooled connections can keep the database files open and make the recursive delete
            // fail, so they are released first.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public async Task EveryRepositoryResolvesToItsOwnClass()
        {
            using var application = await StartAsync();
            using var scope = application.ServiceProvider.CreateScope();
            var repositories = new Dictionary<Type, Type>
            {
                [typeof(ITestShowsRepository)] = typeof(TestShowsRepository),
                [typeof(ITestsRepository)] = typeof(TestsRepository),
                [typeof(ITestCategoriesRepository)] = typeof(TestCategoriesRepository),
                [typeof(ITestItemsRepository)] = typeof(TestItemsRepository),
                [typeof(IQuestionsRepository)] = typeof(QuestionsRepository),
                [typeof(ITestTagsRepository)] = typeof(TestTagsRepository),
                [typeof(IUserTestsRepository)] = typeof(UserTestsRepository),
                [typeof(ITestResultRepository)] = typeof(TestResultRepository),
                [typeof(IPasswordCardsRepository)] = typeof(PasswordCardsRepository),
                [typeof(IUserTestStatisticsRepository)] = typeof(UserTestStatisticsRepository),
                [typeof(IUserTestCategoryStatisticsRepository)] = typeof(UserTestCategoryStatisticsRepository),
                [typeof(IEvaluateTestsRepository)] = typeof(EvaluateTestsRepository),
                [typeof(IUserTestCategoryWeekStatisticsRepository)] = typeof(UserTestCategoryWeekStatisticsRepository),
                [typeof(ICategoryLevelsRepository)] = typeof(CategoryLevelsRepository),
                [typeof(IStoreTestsRepository)] = typeof(StoreTestsRepository),
            };

            foreach (var (repositoryInterface, repositoryClass) in repositories)
            {
                // A default repository class would fail here, so this checks that each custom
                // repository is really registered.
                Assert.IsType(repositoryClass, scope.ServiceProvider.GetRequiredService(repositoryInterface));
                // The generic repository of the entity, by entity and, where it has one, by key.
                foreach (var genericRepository in repositoryInterface.GetInterfaces())
                {
                    // For ITestsRepository this covers IRepository<Tests, Guid> and
                    // IRepository<Tests>; for ITestCategoriesRepository it covers only
                    // IRepository<TestCategories>.
                    Assert.IsType(repositoryClass, scope.ServiceProvider.GetRequiredService(genericRepository));
                }
            }
        }

        [Fact]
        public async Task SchemaHasThePrefixedTablesTheirKeysAndComments()
        {
            using var application = await StartAsync();
            using var scope = application.ServiceProvider.CreateScope();
            await CreateSchemaAsync(scope);
            var database = scope.ServiceProvider.GetRequiredService<AIStudyDbContext>().Database;
            // SqlQuery of a scalar type reads a column named Value, hence the alias. Every table
            // in the file is listed, so the equality below also fails on any extra table.
            var tables = await database.SqlQuery<string>($"SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToListAsync();
            // The interpolated name becomes an SQL parameter. With the default prefix, "Tests"
            // looks up AIStudyTests, and SingleAsync throws if no such table exists.
            Task<string> TableSqlAsync(string name) => database
                .SqlQuery<string>($"SELECT sql AS Value FROM sqlite_master WHERE name = {AIStudyDbProperties.DbTablePrefix + name}")
                .SingleAsync();

            // Both sides are sorted because sqlite_master has no set row order. The entity
            // TestResult is expected under the table name TestResults.
            Assert.Equal(
                new[]
                {
                    "TestShows", "Tests", "TestCategories", "TestItems", "Questions", "TestTags", "UserTests", "TestResults",
                    "PasswordCards", "UserTestStatistics", "UserTestCategoryStatistics", "EvaluateTests",
                    "UserTestCategoryWeekStatistics", "CategoryLevels", "StoreTests",
                }.Select(name => AIStudyDbProperties.DbTablePrefix + name).Order(),
                tables.Order());
            // The composite key appears as a table constraint in the stored CREATE TABLE text, and
            // the column order must match.
            Assert.Contains("PRIMARY KEY (\"TestId\", \"CategoryId\")", await TableSqlAsync("TestCategories"));
            Assert.Contains("PRIMARY KEY (\"TestId\", \"TagId\")", await TableSqlAsync("TestTags"));
            Assert.Contains("PRIMARY KEY (\"TestId\", \"ChannelId\")", await TableSqlAsync("EvaluateTests"));
            // EF Core's SQLite provider writes a table comment as a "--" line inside CREATE TABLE,
            // so the comment text set in the mapping can be found in sqlite_master.
            Assert.Contains("-- 测试\n", await TableSqlAsync("Tests"));
            Assert.Contains("-- 密码卡\n", await TableSqlAsync("PasswordCards"));
        }

        [Fact]
        public async Task ContextUsesItsOwnConnectionStringElseTheDefaultOne()
        {
            // No schema is needed, because reading the connection string does not open the
            // database.
            async Task<string> ConnectionStringAsync(params (string Name, string Value)[] connectionStrings)
            {
                using var application = await StartAsync(connectionStrings);
                using var scope = application.ServiceProvider.CreateScope();
                return scope.ServiceProvider.GetRequiredService<AIStudyDbContext>().Database.GetConnectionString();
            }

            // When both are present, the entry named AIStudy is chosen over Default.
            Assert.Equal(DatabaseFile("own.db"),
                await ConnectionStringAsync(("AIStudy", DatabaseFile("own.db")), ("Default", DatabaseFile("default.db"))));
            // With no AIStudy entry, the lookup comes back empty and the provider falls back to
            // Default.
            Assert.Equal(DatabaseFile("default.db"), await ConnectionStringAsync(("Default", DatabaseFile("default.db"))));
        }

        [Fact]
        public async Task RecordKeyedByIdIsStoredReadAndDeleted()
        {
            using var application = await StartAsync();
            using var scope = application.ServiceProvider.CreateScope();
            var tests = (await CreateSchemaAsync(scope)).GetRequiredService<ITestsRepository>();

            var test = await tests.InsertAsync(new Tests());
            // GetAsync and FindAsync both query by Id and must return the inserted row.
            Assert.Equal(test.Id, (await tests.GetAsync(test.Id)).Id);
            Assert.Equal(test.Id, (await tests.FindAsync(test.Id)).Id);
            // The delete is saved at once, so the queries below no longer see the row.
            await tests.DeleteAsync(test.Id);

            Assert.Null(await tests.FindAsync(test.Id));
            // Where FindAsync gives null for a missing row, GetAsync throws.
            await Assert.ThrowsAsync<EntityNotFoundException>(() => tests.GetAsync(test.Id));
        }

        [Fact]
        public async Task RecordKeyedByItsColumnsIsListedAndNotStoredTwice()
        {
            using var application = await StartAsync();
            using var scope = application.ServiceProvider.CreateScope();
            var categories = (await CreateSchemaAsync(scope)).GetRequiredService<ITestCategoriesRepository>();
            var testId = Guid.NewGuid();
            var categoryIds = new[] { Guid.NewGuid(), Guid.NewGuid() };

            await categories.InsertAsync(new TestCategories { TestId = testId, CategoryId = categoryIds[0] });
            await categories.InsertAsync(new TestCategories { TestId = testId, CategoryId = categoryIds[1] });
            // This row shares CategoryId with the first but has another TestId. It is stored
            // because the key spans both columns, and the filter below leaves it out.
            await categories.InsertAsync(new TestCategories { TestId = Guid.NewGuid(), CategoryId = categoryIds[0] });
            // Sorted on both sides, since GetListAsync promises no order.
            Assert.Equal(categoryIds.Order(),
                (await categories.GetListAsync(c => c.TestId == testId)).Select(c => c.CategoryId).Order());

            // In the first scope, the duplicate would clash with the tracked entity and throw
            // InvalidOperationException before reaching the database. A fresh context tracks
            // nothing, so SQLite's primary key rejects the row as a DbUpdateException.
            using var otherScope = application.ServiceProvider.CreateScope();
            await Assert.ThrowsAsync<DbUpdateException>(() => otherScope.ServiceProvider.GetRequiredService<ITestCategoriesRepository>()
                .InsertAsync(new TestCategories { TestId = testId, CategoryId = categoryIds[0] }));
        }
    }
}
