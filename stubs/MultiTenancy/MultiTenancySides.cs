// Stand-in for ABP's Volo.Abp.MultiTenancy.Abstractions package: the sides a permission applies to.
using System;

namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides : byte
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}
