// Plain stand-in for Volo.Abp.Identity.EntityFrameworkCore, which NuGet does not serve here. No code
// in this project names the identity tables, so ConfigureIdentity maps none.
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Identity.EntityFrameworkCore
{
    public static class IdentityDbContextModelBuilderExtensions
    {
        public static void ConfigureIdentity(this ModelBuilder builder)
        {
        }
    }
}
