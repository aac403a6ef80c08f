// Stand-in for ABP's Volo.Abp.Authorization package: its module makes every PermissionDefinitionProvider
// that the loaded modules register known to the PermissionDefinitionManager. Nothing here checks permissions.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization;

public class AbpAuthorizationModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        var providerTypes = new List<Type>();
        context.Services.OnExposing(exposing =>
        {
            if (typeof(PermissionDefinitionProvider).IsAssignableFrom(exposing.ImplementationType))
            {
                providerTypes.Add(exposing.ImplementationType);
            }
        });
        context.Services.AddSingleton(serviceProvider => new PermissionDefinitionManager(
            providerTypes.Select(type => (PermissionDefinitionProvider)serviceProvider.GetRequiredService(type))));
    }
}
