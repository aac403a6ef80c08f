// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package: its module, with nothing to configure here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application;

public class AbpDddApplicationContractsModule : AbpModule
{
}
