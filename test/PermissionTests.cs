/*
 * Boots the ABP application from MixApplicationContractsModule alone, with no web host. It then
 * reads back the permission tree the module defines and checks the group, permission and child
 * names, their display-name keys and their order.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.Mix.Permissions;

namespace Zalvotia.Ics.Mix.Tests;

public class PermissionTests
{
    [Fact]
    public void Permission_system_knows_the_Mix_group()
    {
        // This is set before the application is created, so the Abp:Telemetry:IsEnabled setting is
        // already off when the modules start.
        Environment.SetEnvironmentVariable("Abp__Telemetry__IsEnabled", "false");
        using var application = AbpApplicationFactory.Create<MixApplicationContractsModule>();
        application.Initialize();

        var group = Assert.Single(application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().GetGroups());
        Assert.Equal(("Mix", "Permission:Mix"), (group.Name, group.DisplayName.Name));
        Assert.Equal(new[] { "Mix.MixClient:Permission:MixClient", "Mix.MixRecord:Permission:MixRecord" },
            group.Permissions.Select(p => p.Name + ":" + p.DisplayName.Name));
        Assert.Equal(new[] { "Mix.MixClient.Create:Permission:Create", "Mix.MixClient.Update:Permission:Update", "Mix.MixClient.Delete:Permission:Delete" },
            group.Permissions[0].Children.Select(p => p.Name + ":" + p.DisplayName.Name));
        // The children of the MixRecord permission carry MixReport names.
        Assert.Equal(new[] { "Mix.MixReport.ZLReport:Permission:ZLReport", "Mix.MixReport.ReportMonthly:Permission:ReportMonthly", "Mix.MixReport.ReportDay:Permission:ReportDay" },
            group.Permissions[1].Children.Select(p => p.Name + ":" + p.DisplayName.Name));

        var all = MixPermissions.GetAll();
        // Subset takes the superset first, so every defined name plus the group name Mix must
        // appear in GetAll, which may hold more.
        Assert.Subset(all.ToHashSet(), group.Permissions.SelectMany(p => p.Children.Append(p)).Select(p => p.Name).Append("Mix").ToHashSet());
    }
}
