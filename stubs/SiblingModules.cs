// Plain stand-ins for the EF Core layers of the application's sibling modules (AI, AICharacter,
// FileSystem, Module, Site, Store and UserRelation), which are not published. No code in this project
// names their tables, so each Configure call maps none and each module registers nothing.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AI.EntityFrameworkCore
{
    public class AIEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class AIDbContextModelCreatingExtensions
    {
        public static void ConfigureAI(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.AICharacter.EntityFrameworkCore
{
    public class AICharacterEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class AICharacterDbContextModelCreatingExtensions
    {
        public static void ConfigureAICharacter(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.FileSystem.EntityFrameworkCore
{
    public class FileSystemEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class FileSystemDbContextModelCreatingExtensions
    {
        public static void ConfigureFileSystem(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.Module.EntityFrameworkCore
{
    public static class ModuleDbContextModelCreatingExtensions
    {
        public static void ConfigureModule(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.Site.EntityFrameworkCore
{
    public static class SiteDbContextModelCreatingExtensions
    {
        public static void ConfigureSite(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.Store.EntityFrameworkCore
{
    public class StoreEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class StoreDbContextModelCreatingExtensions
    {
        public static void ConfigureStore(this ModelBuilder builder)
        {
        }
    }
}

namespace QuaviNia.XTime.UserRelation.EntityFrameworkCore
{
    public class UserRelationEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class UserRelationDbContextModelCreatingExtensions
    {
        public static void ConfigureUserRelation(this ModelBuilder builder)
        {
        }
    }
}
