// Stand-in for ABP's Volo.Abp.Authorization package (Volo.Abp.Authorization.Permissions): permission
// definitions, the providers that define them and the manager that collects them.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization.Permissions;

public abstract class PermissionDefinitionProvider : ITransientDependency
{
    public abstract void Define(IPermissionDefinitionContext context);
}

public interface IPermissionDefinitionContext
{
    PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
}

public class PermissionGroupDefinition
{
    public string Name { get; }
    public LocalizableString DisplayName { get; }
    public List<PermissionDefinition> Permissions { get; } = new();

    public PermissionGroupDefinition(string name, LocalizableString displayName)
    {
        Name = name;
        DisplayName = displayName;
    }

    public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
    {
        var permission = new PermissionDefinition(name, displayName, multiTenancySide);
        Permissions.Add(permission);
        return permission;
    }
}

public class PermissionDefinition
{
    public string Name { get; }
    public LocalizableString DisplayName { get; }
    public MultiTenancySides MultiTenancySide { get; }
    public List<PermissionDefinition> Children { get; } = new();

    public PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
    {
        Name = name;
        DisplayName = displayName;
        MultiTenancySide = multiTenancySide;
    }

    public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
    {
        var child = new PermissionDefinition(name, displayName, multiTenancySide);
        Children.Add(child);
        return child;
    }
}

// Calls Define of each provider once, when it is created, and keeps the groups they add.
public class PermissionDefinitionManager : IPermissionDefinitionContext
{
    private readonly List<PermissionGroupDefinition> _groups = new();

    /// <summary>
    /// ABP's manager builds its definitions lazily, on first use, rather than in its constructor as
    /// this stub does.
    /// </summary>
    public PermissionDefinitionManager(IEnumerable<PermissionDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    /// <summary>
    /// A repeated group name adds a second group in this stub; ABP's definition context throws for
    /// a name already added.
    /// </summary>
    public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
    {
        var group = new PermissionGroupDefinition(name, displayName);
        _groups.Add(group);
        return group;
    }

    public IReadOnlyList<PermissionGroupDefinition> GetGroups() => _groups;
}
