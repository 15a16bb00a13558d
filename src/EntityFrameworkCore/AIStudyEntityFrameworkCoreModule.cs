/*
 * Registers AIStudyDbContext with ABP's dependency injection and binds each entity to its own
 * repository class. DependsOn loads the AIStudy domain module, ABP's EF Core module and the EF
 * Core modules of the related modules before this one. Those related modules provide the
 * ConfigureAI, ConfigureFileSystem and similar calls that AIStudyDbContext makes.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.AI.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;
using QuaviNia.XTime.FileSystem.EntityFrameworkCore;
using QuaviNia.XTime.Store.EntityFrameworkCore;
using QuaviNia.XTime.UserRelation.EntityFrameworkCore;

namespace QuaviNia.XTime.AIStudy.EntityFrameworkCore;

/// <summary>
/// ABP initializes each listed module before this one, so their services and model extensions exist
/// when this context is registered and used.
/// </summary>
[DependsOn(
    typeof(AIStudyDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(AIEntityFrameworkCoreModule),
    typeof(FileSystemEntityFrameworkCoreModule),
    typeof(UserRelationEntityFrameworkCoreModule),
    typeof(AICharacterEntityFrameworkCoreModule),
    typeof(StoreEntityFrameworkCoreModule)
    )]
public class AIStudyEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Each AddRepository call makes this context resolve that entity's repository as the given
        // custom class instead of ABP's default generic repository. An entity added to the context
        // without a line here gets no custom repository.
        context.Services.AddAbpDbContext<AIStudyDbContext>(options =>
        {
            options.AddRepository<TestShows, TestShowsRepository>();
            options.AddRepository<Tests, TestsRepository>();
            options.AddRepository<TestCategories, TestCategoriesRepository>();
            options.AddRepository<TestItems, TestItemsRepository>();
            options.AddRepository<Questions, QuestionsRepository>();
            options.AddRepository<TestTags, TestTagsRepository>();
            options.AddRepository<UserTests, UserTestsRepository>();
            options.AddRepository<TestResult, TestResultRepository>();
             options.AddRepository<PasswordCards, PasswordCardsRepository>();
             options.AddRepository<UserTestStatistics, UserTestStatisticsRepository>();
             options.AddRepository<UserTestCategoryStatistics, UserTestCategoryStatisticsRepository>();
            options.AddRepository<EvaluateTests, EvaluateTestsRepository>();
             options.AddRepository<UserTestCategoryWeekStatistics, UserTestCategoryWeekStatisticsRepository>();
            options.AddRepository<CategoryLevels, CategoryLevelsRepository>();
            options.AddRepository<StoreTests, StoreTestsRepository>();
        });
    }
}
