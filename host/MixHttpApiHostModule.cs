using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix;

/// <summary>
/// Creates the database, with the tables that the source system fills, when the application starts.
/// </summary>
[DependsOn(typeof(MixApplicationModule))]
public class MixHttpApiHostModule : AbpModule
{
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<MixDbContext>().Database.EnsureCreated();
    }
}
