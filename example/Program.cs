/*
 * Runs the AIStudy EF Core module against SQLite as a small console demo. ExampleModule makes each
 * context's options builder use SQLite with the connection string resolved for that context. Main
 * starts the application and creates the schema in one service scope. It then inserts a test with
 * two categories and one tag, plus a password card, through the module's repositories, and reads
 * each back to print it.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy.Example
{
    /// <summary>
    /// The application's part: loads the AIStudy EF Core module and picks SQLite for its context.
    /// </summary>
    [DependsOn(typeof(AIStudyEntityFrameworkCoreModule))]
    public class ExampleModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpDbContextOptions>(options =>
                options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
        }
    }

    public static class Program
    {
        public static async Task Main()
        {
            // Configuration files are looked up in the output folder, so the demo finds its
            // connection strings whatever the working directory is.
            using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>(options =>
                options.Configuration.BasePath = AppContext.BaseDirectory);
            await application.InitializeAsync();

            using var scope = application.ServiceProvider.CreateScope();
            var services = scope.ServiceProvider;
            // EnsureCreatedAsync builds the tables from the model when the database does not exist
            // yet. It must run before the first insert.
            await services.GetRequiredService<AIStudyDbContext>().Database.EnsureCreatedAsync();
            var tests = services.GetRequiredService<ITestsRepository>();
            var categories = services.GetRequiredService<ITestCategoriesRepository>();
            var tags = services.GetRequiredService<ITestTagsRepository>();
            var cards = services.GetRequiredService<IPasswordCardsRepository>();

            // The returned entity carries the Guid key given on insert, and the link rows below
            // reuse it as TestId.
            var test = await tests.InsertAsync(new Tests());
            // TestCategories is keyed by TestId and CategoryId, so each row for the same test
            // needs its own CategoryId.
            await categories.InsertAsync(new TestCategories { TestId = test.Id, CategoryId = Guid.NewGuid() });
            await categories.InsertAsync(new TestCategories { TestId = test.Id, CategoryId = Guid.NewGuid() });
            await tags.InsertAsync(new TestTags { TestId = test.Id, TagId = Guid.NewGuid() });
            var card = await cards.InsertAsync(new PasswordCards());

            Console.WriteLine($"test {(await tests.GetAsync(test.Id)).Id}");
            foreach (var category in await categories.GetListAsync(c => c.TestId == test.Id))
            {
                Console.WriteLine($"category {category.CategoryId} of test {category.TestId}");
            }

            foreach (var tag in await tags.GetListAsync(t => t.TestId == test.Id))
            {
                Console.WriteLine($"tag {tag.TagId} of test {tag.TestId}");
            }

            Console.WriteLine($"password card {(await cards.GetAsync(card.Id)).Id}");
            // Shuts the modules down before the using declaration disposes the application.
            await application.ShutdownAsync();
        }
    }
}
