// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: the context base, the
// context provider, the module, and the registration of a context with its custom repositories.
// EF Core does the database work; the connection string comes from the application's configuration.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>() where TEntity : class;

        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
    }

    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>Gives the context of the current service scope.</summary>
    public class ScopedDbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        private readonly IServiceProvider _serviceProvider;

        public ScopedDbContextProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Task<TDbContext> GetDbContextAsync()
        {
            return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
        }
    }

    public class AbpDbContextConfigurationContext
    {
        public string ConnectionString { get; }

        public DbContextOptionsBuilder DbContextOptions { get; }

        public AbpDbContextConfigurationContext(string connectionString, DbContextOptionsBuilder dbContextOptions)
        {
            ConnectionString = connectionString;
            DbContextOptions = dbContextOptions;
        }
    }

    /// <summary>The host picks the database provider here.</summary>
    public class AbpDbContextOptions
    {
        internal Action<AbpDbContextConfigurationContext> Configurer { get; private set; }

        public void Configure(Action<AbpDbContextConfigurationContext> action)
        {
            Configurer = action;
        }
    }

    public class AbpDbContextRegistrationOptions
    {
        private readonly IServiceCollection _services;

        public AbpDbContextRegistrationOptions(IServiceCollection services)
        {
            _services = services;
        }

        /// <summary>
        /// Makes the repository of the entity, by entity and by entity and key, resolve to TRepository.
        /// </summary>
        public void AddRepository<TEntity, TRepository>()
            where TEntity : class
            where TRepository : IRepository<TEntity>
        {
            foreach (var repositoryInterface in typeof(TRepository).GetInterfaces().Where(i => i.IsGenericType &&
                         (i.GetGenericTypeDefinition() == typeof(IRepository<>) || i.GetGenericTypeDefinition() == typeof(IRepository<,>))))
            {
                _services.AddTransient(repositoryInterface, typeof(TRepository));
            }
        }
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(ScopedDbContextProvider<>));
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Maps the base-class properties of an entity. The stand-in entity bases carry no audit,
        /// soft-delete or concurrency properties, so there is nothing beyond EF Core's own conventions.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the context as itself and as each context interface it implements. Its connection
        /// string is the one its [ConnectionStringName] names, else "Default".
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder = null)
            where TDbContext : AbpDbContext<TDbContext>
        {
            services.AddDbContext<TDbContext>((serviceProvider, builder) =>
            {
                var configuration = serviceProvider.GetRequiredService<IConfiguration>();
                var connectionString = configuration.GetConnectionString(
                    typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default");
                if (string.IsNullOrEmpty(connectionString))
                {
                    connectionString = configuration.GetConnectionString("Default");
                }

                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configurer
                    ?.Invoke(new AbpDbContextConfigurationContext(connectionString, builder));
            });

            foreach (var dbContextInterface in typeof(TDbContext).GetInterfaces()
                         .Where(i => i != typeof(IEfCoreDbContext) && typeof(IEfCoreDbContext).IsAssignableFrom(i)))
            {
                services.AddScoped(dbContextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
            }

            optionsBuilder?.Invoke(new AbpDbContextRegistrationOptions(services));
            return services;
        }
    }
}
